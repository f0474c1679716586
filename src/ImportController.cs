using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;

/// <summary>
/// Class MailMerge
/// </summary>
public sealed class ImportController
{
    #region Private variables for the class  MailMerge

    /// <summary>
    /// Private variables for the class MailMerge
    /// </summary>
    private bool g_isLogEnable = false;
    /// <summary>
    /// Passed to the session host at construction and not read again in this class, so changing it
    /// later has no effect on the host.
    /// </summary>
    private bool g_isInteractive = false;
    private MainForm mainForm;
    private MapiSessionHost sessionHost;
    private ResultsForm resultsForm;

    /// <summary>
    /// Navigation tree view node used for folder tree view display.
    /// </summary>
    public TreeNode NewRootNode;

    /// <summary>
    /// Navigation tree view node used for folder tree view display.
    /// </summary>
    public TreeNode FolderNode;

    /// <summary>
    /// Set only by BrowseFolder; if it is still empty when processing runs, the report path becomes
    /// "\PST_XREF_REPORT_....csv", at the root of the current drive.
    /// </summary>
    public string SelectedFolder = string.Empty;
    public string ReportPath = string.Empty;
    public string ReportFileName = string.Empty;  //  Report File Name.
    public ArrayList FileNames = new ArrayList();
    public ArrayList QueuedItems = new ArrayList();

    #endregion

    /// <summary>
    /// The session host is created here with a back-reference to this controller, so callbacks from
    /// the host can reach the UI helpers below before logging is configured.
    /// </summary>
    public ImportController(MainForm mainForm, bool interactive)
    {
        this.mainForm = mainForm;
        this.g_isInteractive = interactive;
        sessionHost = new MapiSessionHost(this, g_isInteractive);
    }

    /// <summary>
    /// Log4net instantiate.
    /// </summary>
    protected static ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    #region Methods related directly to MailMerge Module Operations.

    /// <summary>
    /// Used to enable the Log file generation at runtime based on the config file.
    /// </summary>
    /// <param name="enableLog">Used to enable or disable log file generation at runtime.</param>
    public void ConfigureLogging(bool enableLog)
    {
        // Stored so that log4net is configured and the first debug line written only when the flag
        // is true; with false, nothing is configured here.
        g_isLogEnable = enableLog;

        if (g_isLogEnable == true)
        {
            //
            //  XmlConfigurator must be configured before we can use log4net.
            //
            XmlConfigurator.Configure();

            Logger.Debug("Start the execution of PST Merge Plugin...........");
            sessionHost.LogStart();
        }
    }

    /// <summary>
    /// Used to add the selected .PST file to the list view
    /// </summary>
    /// <param name="fileName">Text file path.</param>
    public void AddFile(string fileName)
    {
        //
        //  Temp flag set when the host rejects the file as not a valid .PST file.
        //
        bool invalidFlag = false;

        // The empty-list branch skips the duplicate scan because there is nothing to compare
        // against, and it returns before DestinationButton is enabled; only files added after the
        // first one reach that step.
        try
        {
            //
            //  Added this code to initially add the file to the list in empty list condition.
            //
            if (mainForm.FileListView.Items.Count == 0)
            {
                //
                //  File should be a valid .PST file.
                //
                invalidFlag = sessionHost.IsInvalidPst(fileName, invalidFlag);
                // The host returns true when the file is rejected, so false here means the file
                // passed its check and may be listed.
                if (invalidFlag == false)
                {
                    ListViewItem pstFileName = new ListViewItem(fileName);
                    mainForm.FileListView.Items.Add(pstFileName);
                }
                else
                {
                    MessageBox.Show(mainForm, "Select file is not a valid .pst file\n" + fileName,
                            "PST Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Returning here leaves DestinationButton in its previous state even when the first
                // file was added.
                return;
            }

            //
            //  Loop through the item list to identify Duplications in the listing.
            //
            foreach (ListViewItem item in mainForm.FileListView.Items)
            {
                // Comparison is exact and case-sensitive, so the same path with different casing
                // or a trailing separator counts as a new file.
                if (item.Text == fileName)
                {
                    MessageBox.Show(mainForm, "Selected file already exist in the list",
                            "Duplicate Entry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    //
                    //  Exit the method if duplications found.
                    //
                    return;
                }
            }

            //
            //  File should be a valid .PST file.
            //
            invalidFlag = sessionHost.IsInvalidPst(fileName, invalidFlag);
            if (invalidFlag == false)
            {
                ListViewItem pstFileName = new ListViewItem(fileName);
                mainForm.FileListView.Items.Add(pstFileName);
            }
            else
            {
                MessageBox.Show(mainForm, "Select file is not a valid .pst file\n" + fileName,
                        "PST Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after a rejected file as well; the button is enabled whenever at least one
            // earlier entry remains.
            if (mainForm.FileListView.Items.Count > 0)
            {
                mainForm.DestinationButton.Enabled = true;
            }

        }
        catch (Exception ex)
        {
            Logger.Error("The execution of the AddFile is failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Used to add the available .PST file to the list view
    /// </summary>
    /// <param name="filePath">Text file path.</param>
    public void AddFolder(string filePath)
    {
        //
        //  Temp flag to identify the file is already listed in the listview.
        //
        bool fileListflag = false;
        // Set when the host rejects the file; reset for each file in the loop, because the host
        // takes the previous value as an input.
        bool fileInvalidFlag = false;
        // Accumulates one line per duplicate path so they can all be reported in a single message
        // after the loop.
        string dupFiles = string.Empty;

        try
        {
            //
            //  Get the .pst files available in the selected source folder.
            //
            DirectoryInfo sourceFiles = new DirectoryInfo(filePath);
            // Only the top level of the folder is searched; subfolders are not scanned.
            FileInfo[] fileList = sourceFiles.GetFiles("*.pst");
            // An empty folder shows a message and leaves the list and the buttons unchanged.
            if (fileList.Length == 0)
            {
                MessageBox.Show(mainForm, "Selected source folder has no source files for the extract", 
                        "PST Merge", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //
            //  Loop through the item list to identify Duplications in the listing.
            //
            foreach (FileInfo srcFile in fileList)
            {
                // Both flags are reset per file, so after the loop fileListflag reflects only the
                // last file in the folder.
                fileListflag = false;
                fileInvalidFlag = false;

                // Once the first file has been added, the remaining files in the same folder take
                // the duplicate-scan branch.
                if (mainForm.FileListView.Items.Count == 0)
                {
                    //
                    //  File should be a valid .PST file.
                    //
                    fileInvalidFlag = sessionHost.IsInvalidPst(srcFile.FullName, fileInvalidFlag);
                    if (fileInvalidFlag == false)
                    {
                        ListViewItem sFileName = new ListViewItem(srcFile.FullName);
                        mainForm.FileListView.Items.Add(sFileName);
                    }
                    else
                    {
                        MessageBox.Show(mainForm, "Select file is not a valid .pst file\n" + srcFile.FullName,
                            "PST Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    foreach (ListViewItem item in mainForm.FileListView.Items)
                    {
                        if (item.Text == srcFile.FullName)
                        {
                            // Each duplicate path is appended with a newline, e.g. two duplicates
                            // give "a.pst\nb.pst\n".
                            dupFiles = dupFiles + srcFile.FullName + "\n";
                            fileListflag = true;
                            break;
                        }
                    }

                    if (fileListflag == false)
                    {
                         //
                         //  File should be a valid .PST file.
                         //
                        fileInvalidFlag = sessionHost.IsInvalidPst(srcFile.FullName, fileInvalidFlag);
                        if (fileInvalidFlag == false)
                        {
                            ListViewItem sFileName = new ListViewItem(srcFile.FullName);
                            mainForm.FileListView.Items.Add(sFileName);
                        }
                        else
                        {
                            MessageBox.Show(mainForm, "Select file is not a valid .pst file\n" + srcFile.FullName,
                                "PST Merge", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            // dupFiles holds every duplicate of the folder, so the summary appears whenever one was
            // found, not only when the last file examined was a duplicate.
            if (dupFiles != string.Empty)
            {
                MessageBox.Show(mainForm, "The following source files are already exist in the list\n" + dupFiles,
                        "PST Merge", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            if (mainForm.FileListView.Items.Count > 0)
            {
                mainForm.DestinationButton.Enabled = true;
            }

        }
        catch (Exception ex)
        {
            Logger.Error("The execution of the AddFolder is failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Event handler to Remove the selected items from the listview.
    /// </summary>
    public void RemoveSelectedItems()
    {
        // Any exception is logged and swallowed, leaving the list in whatever state it reached.
        try
        {
            //
            //  Display the error meassage if the user has not selected any item
            //  
            //  This should never happen because of the enable and disable
            //  of the Remove button as per the listview item count.
            //
            if (mainForm.FileListView.SelectedItems.Count == 0)
            {
                // The message does not return; the loop below then runs over an empty selection
                // and has no effect.
                MessageBox.Show(mainForm, "Please select atleast one file to remove from the list", 
                        "PST Merge",MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            //
            //  Remove all the selected items
            //
            foreach (ListViewItem itemRow in mainForm.FileListView.SelectedItems)
            {
                //
                //  Remove the all the selected items from the listview
                //
                itemRow.Remove();
            }

            //
            //  Disable the Remove button if listview item count is 0
            //
            if (mainForm.FileListView.Items.Count == 0)
            {
                // Both Remove and Destination... are disabled once the list is empty, so processing
                // cannot start with no files.
                mainForm.RemoveButton.Enabled = false;
                mainForm.DestinationButton.Enabled = false;
            }
        }
        catch (Exception ex)
        {
            Logger.Error("The execution of RemoveSelectedItems failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// To provide the user to select the destination PST file location folder for merge.
    /// </summary>
    public void BrowseFolder()
    {
        try
        {
            // The dialog result is ignored; on Cancel, SelectedPath keeps its previous value,
            // which may be empty.
            mainForm.FolderDialog.ShowDialog();
            SelectedFolder = mainForm.FolderDialog.SelectedPath;
            mainForm.PathTextBox.Text = SelectedFolder;
            // MergeButton is enabled only when a path is present; it is not disabled again for an
            // empty path.
            if (mainForm.PathTextBox.Text != String.Empty)
            {
                mainForm.MergeButton.Enabled = true;
            }

        }
        catch (Exception ex)
        {
            Logger.Error("The execution of the BrowseFolder failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Event handler to merge the selected items in the listview.
    /// </summary>
    public void RunProcessing()
    {
        // This runs off the UI thread, so every control access below goes through mainForm.Invoke;
        // the checkbox and radio reads are the exceptions.
        try
        {
            Application.DoEvents();

            int overallPercent = 0;
            int filePosition = 0;
            int totalitems = 0;
            float percentageDone = 0;
            // Cleared first, so a failure before the path is rebuilt leaves no report path from an
            // earlier run.
            ReportPath = String.Empty;
            string dDateTime = string.Empty;
            bool enableSubFolder = false;
            bool enableHideSrc = false;

            //
            //  To clear the folder tree nodes
            //
            mainForm.Invoke(new UiAction(ClearTreeNodes));

            //
            //  Get the listview item count.
            //
            totalitems = (int)mainForm.Invoke(new IntQuery(CountListItems));

            // If neither radio button is checked, enableHideSrc keeps its default of false.
            if (mainForm.ModeSingleRadio.Checked == true)
            {
                enableHideSrc = false;
            }
            if (mainForm.ModeMultiRadio.Checked == true)
            {
                enableHideSrc = true;
            }
            if (mainForm.RecursiveCheck.Checked == true)
            {
                enableSubFolder = true;
            }

            //
            //  Get the current system time to handle the report file name.
            //
            DateTime dtStart = DateTime.Now;
            // Separators are stripped from the culture-formatted time to make it safe in a file
            // name, e.g. "3/5/2024 10:15:30 AM" becomes "352024101530AM" (the example only
            // illustrates the stripping; the exact result depends on the format of the current
            // culture).
            dDateTime = dtStart.ToString();
            dDateTime = dDateTime.Replace("/", "");
            dDateTime = dDateTime.Replace(":", "");
            dDateTime = dDateTime.Replace(" ","");

            //
            //  Prepare the report file name and path
            //
            ReportFileName = "PST_XREF_REPORT_" + dDateTime + ".csv";
            // ReportFileName and ReportPath must use the same stamp, because both are shown
            // together in the details panel after the run.
            ReportPath = SelectedFolder + "\\" + "PST_XREF_REPORT_" + dDateTime + ".csv";
            // String.Trim returns a new string, and its result is discarded here, so ReportPath is
            // left unchanged.
            ReportPath.Trim();

            //
            //  Set the report file path.
            //
            sessionHost.StartReport(ReportPath);

            //
            // Get the Source PST file names from the listbox items.
            //
            FileNames = (ArrayList)mainForm.Invoke(new CollectNamesDelegate(CollectItemNames));

            //
            //  To hide the details panel and disable the folder tree
            //
            mainForm.Invoke(new HideProgressDelegate(HideProgressPanel));
            // The tree and Tools menu stay disabled until the loop ends; after an exception they
            // are not re-enabled, because the catch only logs.
            mainForm.Invoke(new ToggleTreeDelegate(DisableTree));
            mainForm.Invoke(new ToggleInfoPanelDelegate(HideInfoPanel));

            // FileNames is a snapshot taken through Invoke, so list edits made during the run do
            // not affect this loop.
            foreach (string sourceFile in FileNames)
            {
                Application.DoEvents();

                // One-based position of the current file; it is passed to the host and drives the
                // overall percentage.
                filePosition++;

                //
                //  Reset the file progress bar
                //
                mainForm.Invoke(new UiAction(ResetFileProgress));

                //
                //  Merge the selected PST files as PST file.
                //
                sessionHost.MergePst(sourceFile, filePosition, enableHideSrc, enableSubFolder);

                //
                //  Update the Progress bar value.
                //
                percentageDone = ((float)filePosition / totalitems) * 100;
                // Truncation toward zero, e.g. 1 of 3 gives 33.33 and becomes 33; the last file
                // always gives 100. totalitems is at least 1 here, because the loop runs only when
                // names were collected.
                overallPercent = (int)percentageDone;
                //  Set the Progress Bar value with current watch value.
                //
                mainForm.Invoke(new SetProgressDelegate(SetOverallProgress), overallPercent);
                Application.DoEvents();
            }

            //
            //  Prepare the fimal report based on user preferences.
            //
            mainForm.Invoke(new ShowMessageDelegate(ShowCompletionMessage), "CHAPTERS_LIST");
            // The completion message is shown first; since Invoke blocks, the progress reset waits
            // until the user dismisses the dialog.
            mainForm.Invoke(new UiAction(ResetProgress));
            mainForm.Invoke(new UiAction(ClearSummary));
            mainForm.Invoke(new ToggleTreeDelegate(EnableTree));
            // The details panel is shown last, with the report file name as title and the full
            // path as info.
            mainForm.Invoke(new SetCurrentFileDelegate(ShowProgressPanel), ReportFileName, ReportPath);

            //
            //  Return the execution flow.
            //
            Application.DoEvents();
        }
        catch (Exception ex)
        {
            Logger.Error("The execution of merge failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Shows a message only for the exact "CHAPTERS_LIST" key; any other value does nothing.
    /// </summary>
    public void ShowCompletionMessage(string summPages)
    {
        // The comparison is ordinal and case-sensitive.
        if (summPages == "CHAPTERS_LIST")
        {
            MessageBox.Show(mainForm, "The chapter page is paginated to 40 chapters per page, " +
                                "click the Next and Last Page hyperlinks at the bottom of the page " +
                                "to view the full list.",
                                "PST Merge", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
    #endregion

    #region UI Controls Specific Methods.

    #region GO_PROGRESS_BAR

    /// <summary>
    /// Used to enable progress bar elements.
    /// </summary>
    public void ShowProgressPanel(string title, string info)
    {
        Application.DoEvents();

        //
        //  To display the details panel.
        //
        mainForm.ModeGroup.Visible = false;
        // The mode group and the details group swap visibility, so only one of them is shown at a
        // time.
        mainForm.NameValueLabel.Text = title;
        mainForm.TypeValueLabel.Text = info;
        mainForm.DetailsGroup.Visible = true;

        Application.DoEvents();
    }

    /// <summary>
    /// Used to disable progress bar elements.
    /// </summary>
    public void HideProgressPanel()
    {
        Application.DoEvents();

        //
        //  To hide the details panel.
        //
        mainForm.DetailsGroup.Visible = false;
        mainForm.ModeGroup.Visible = true;

        Application.DoEvents();
    }

    /// <summary>
    /// Used to clear the folder tree nodes.
    /// </summary>
    public void ClearTreeNodes()
    {
        mainForm.FolderTree.Nodes.Clear();
    }

    /// <summary>
    /// Used to get the number of files in the list.
    /// </summary>
    public int CountListItems()
    {
        return mainForm.FileListView.Items.Count;
    }

    /// <summary>
    /// To Display the information on the Progress Status
    /// </summary>
    public void UpdateStatus(int totPst, string srcFl, string desFl)
    {
        Application.DoEvents();

        //
        //  To Display Progress Bar Information
        //
        mainForm.Invoke(new SetStatusDelegate(SetSummary), totPst, srcFl, desFl);
    }

    /// <summary>
    /// Used to update the details in the report tree view control.
    /// </summary>
    public void UpdateNodeCount(long count, string folderName)
    {
        // Marshals to the UI thread because the host calls this during processing, off the UI
        // thread.
        mainForm.Invoke(new SetNodeCountDelegate(UpdateFolderCounts), count, folderName);
    }

    /// <summary>
    /// Used to update the details in the report tree view control.
    /// </summary>
    public void UpdateFolderCounts(long newCount, string folderName)
    {
        try
        {
            Application.DoEvents();

            string chapName;

            // Only the direct children of the source's root node, the last one added, are
            // searched; with no root yet this throws, which the catch logs.
            foreach (TreeNode clFolder in NewRootNode.Nodes)
            {
                Application.DoEvents();

                //
                // Get the folder name without the record count
                //
                chapName = GetNameWithoutExtension(clFolder.Text);

                //
                //  Update the parent node with the record count.
                //
                if (chapName.Equals(folderName, StringComparison.OrdinalIgnoreCase))
                {
                    Application.DoEvents();
                    // Every child whose base name matches case-insensitively is relabelled, so
                    // duplicate folder names all receive the same count.
                    clFolder.Text = folderName + " (" + newCount.ToString() + " records ) ";
                    Application.DoEvents();
                }

                Application.DoEvents();
            }

            //
            //  Update the total count with in the panel.
            //
            mainForm.FolderCountValueLabel.Text = newCount.ToString();
        }
        catch (Exception ex)
        {
            Logger.Error("The execution of UpdateNodeWIthCount failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Used to get the actual folder name from the PST folder name.
    /// </summary>
    public string GetNameWithoutExtension(string payLoad)
    {
        // The catch returns the empty string, e.g. for a null input.
        string formatText = string.Empty;
        int chap = 0;

        try
        {
            // The text is cut at the last "(", so "Inbox (12 records ) " gives "Inbox"; a "(" at
            // index 0 is ignored and the text is kept whole.
            chap = payLoad.LastIndexOf("(");
            if (chap > 0)
            {
                formatText = payLoad.Substring(0, chap);
            }
            else
            {
                formatText = payLoad;
            }

            formatText = formatText.Trim();
 
        }
        catch (Exception ex)
        {
            Logger.Error("The execution GetPSTFolderName SQL failed due to: " + ex.Message);
        }
        return formatText;
    }

    /// <summary>
    /// To Set the Progress Bar for the input progress bar value.
    /// </summary>
    public void SetOverallProgress(int prgsValue)
    {
        Application.DoEvents();
        // Must be within the bar's Minimum and Maximum, or ProgressBar throws; the overall value
        // is computed as 0..100.
        mainForm.ExportProgress.Value = prgsValue;
        Application.DoEvents();
    }

    /// <summary>
    /// To display the record count and the current file details.
    /// </summary>
    public void SetSummary(int cntRow, string srcFl, string desFl)
    {
        Application.DoEvents();

        // The second number is the length of the file list, not a per-file record total.
        mainForm.CountLabel.Text = "Records Count: " + cntRow + " of " + mainForm.FileListView.Items.Count + " Completed";
        mainForm.SourceLabel.Text = srcFl;
        mainForm.OutputLabel.Text = desFl;

        Application.DoEvents();
    }

    /// <summary>
    /// Used to set the file progress bar value
    /// </summary>
    public void SetFileProgressAsync(int intCount)
    {
        Application.DoEvents();

        // Called from the worker; the marshalled setter must stay on the UI thread.
        mainForm.Invoke(new SetProgressDelegate(SetFileProgress), intCount);

        Application.DoEvents();
    }

    /// <summary>
    /// Used to set the file progress bar value
    /// </summary>
    public void SetFileProgress(int intCount)
    {
        Application.DoEvents();

        mainForm.ScanProgress.Value = intCount;

        Application.DoEvents();
    }

    /// <summary>
    /// To Set the Progress Bar at 0%
    /// </summary>
    public void ResetProgress()
    {
        Application.DoEvents();
        mainForm.ScanProgress.Value = 0;
        mainForm.ExportProgress.Value = 0;
        Application.DoEvents();
    }

    /// <summary>
    /// To Set the Progress Bar at 0%
    /// </summary>
    public void ResetFileProgress()
    {
        Application.DoEvents();
        mainForm.ScanProgress.Value = 0;
        Application.DoEvents();
    }

    /// <summary>
    /// To Clear the Progress Bar Information
    /// </summary>
    public void ClearSummary()
    {
        Application.DoEvents();
        mainForm.OutputLabel.Text = string.Empty;
        mainForm.SourceLabel.Text = string.Empty;
        mainForm.CountLabel.Text = string.Empty;
        mainForm.FolderCountValueLabel.Text = string.Empty;
        Application.DoEvents();
    }

    /// <summary>
    /// To populate the Source PST List.
    /// </summary>
    public ArrayList CollectItemNames()
    {
        // On failure, the names collected so far are returned rather than null.
        ArrayList myList = new ArrayList();

        try
        {
            //
            //  Loop through the item list to populate the items in array list.
            //
            foreach (ListViewItem itemRow in mainForm.FileListView.Items)
            {
                myList.Add(itemRow.Text);
            }

        }
        catch (Exception ex)
        {
            Logger.Error("The execution of PopulateSrcFiles failed due to: " + ex.Message);
        }
        //
        //  Return array to calling routine.
        //
        return myList;
    }

    /// <summary>
    /// Used to manage enable status of the controls in the report tree view.
    /// </summary>
    public void DisableTree()
    {
        mainForm.FolderTree.Enabled = false;
        mainForm.ToolsMenuItem.Enabled = false;
    }

    /// <summary>
    /// Used to manage enable status of the controls in the report tree view.
    /// </summary>
    public void EnableTree()
    {
        mainForm.FolderTree.Enabled = true;
        mainForm.ToolsMenuItem.Enabled = true;
    }

    /// <summary>
    /// Add records to the PST Merge report tree view.
    /// </summary>
    public void AddNodeToTree(string psFolder, bool prntFlag, ArrayList parmTypes, long mailCount, string hldrName)
    {
        try
        {
            Application.DoEvents();

            // A parent node always starts a new root, and it becomes NewRootNode; a child is
            // attached by matching hldrName against roots and their direct children.
            if (prntFlag == true)
            {
                //
                //  Parent node should be added it to the root node
                //
                NewRootNode = new TreeNode(psFolder);

                //
                //  Invoke the node addition with the delegate
                //
                mainForm.Invoke(new AddRootNodeDelegate(AddRootNode), NewRootNode);
            }
            else
            {
                //
                //  Need to loop through only the parent node to prevent unwanted nodes being cretaed 
                //  under diffrent parent.
                //
                foreach (TreeNode clNode in mainForm.FolderTree.Nodes)
                {
                    Application.DoEvents();

                    //
                    //  Check the parent name with the current node name
                    //  This will ensure to prevent the folders with same name exist under diffrent parent
                    //
                    if (clNode.Text == hldrName)
                    {
                        //
                        //  The second param has the value for displaying the folder watermarks on the nodes.
                        //
                        mainForm.Invoke(new AddChildNodeDelegate(AddFolderNode), psFolder, clNode, parmTypes, mailCount);
                    }
                    else
                    {
                        // The search goes only two levels deep; a holder at the third level or
                        // below is never found, and the child is then dropped.
                        foreach (TreeNode chNode in clNode.Nodes)
                        {
                            Application.DoEvents();

                            //
                            //  Check the parent name with the current node name
                            //  This will ensure to prevent the folders with same name exist under diffrent parent
                            //
                            if (chNode.Text == hldrName)
                            {
                                //
                                //  The second param has the value for displaying the folder watermarks on the nodes.
                                //
                                mainForm.Invoke(new AddChildNodeDelegate(AddFolderNode), psFolder, chNode, parmTypes, mailCount);
                            }
                        }
                    }
                    Application.DoEvents();
                }
            }
            Application.DoEvents();
        }
        catch (Exception ex)
        {
            Logger.Error("The execution of PopulateNodes failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Add a new node to the first level tree
    /// </summary>
    public void AddRootNode(TreeNode parentNode)
    {
        try
        {
            //  Function used to add new parent node being found
            Application.DoEvents();

            //
            //  Add the parent node to the tree root node.
            //
            mainForm.FolderTree.Nodes.Add(parentNode);

            // Index 13 is the image for root nodes; AddFolderNode uses other indices for folders
            // and 1 for type nodes.
            parentNode.ImageIndex = 13;
            parentNode.SelectedImageIndex = 13;

            Application.DoEvents();
        }
        catch (Exception ex)
        {
            Logger.Error("The execution of AddParentNode failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Add a new nodes to the second level tree
    /// </summary>
    public void AddFolderNode(string psFolder, TreeNode childNode, ArrayList parmTypes, long mailCount)
    {
        try
        {
            Application.DoEvents();

            //  This code will show only folder name than the complete path of it.
            FolderNode = new TreeNode(psFolder);
            // FolderNode is overwritten on each call, so it always refers to the node created
            // last.
            childNode.Nodes.Add(FolderNode);
            childNode.Expand();

            //  To populate the grandchild nodes - file types
            if (parmTypes.Count > 0)
            {
                // Each entry is shown through ToString, so the ArrayList may contain values that
                // are not strings.
                TreeNode grandChildNode;

                //  Create a child node for each entry in the sArray.
                foreach (object levelname in parmTypes)
                {
                    Application.DoEvents();

                    grandChildNode = new TreeNode(levelname.ToString());
                    FolderNode.Nodes.Add(grandChildNode);
                    grandChildNode.ImageIndex = 1;
                    grandChildNode.SelectedImageIndex = 1;

                    Application.DoEvents();
                }
            }

            //
            //  Assign image index to the nodes based on the folder name property.
            //
            string trimNode = GetNameWithoutExtension(psFolder);

            if (trimNode.Equals("CALENDAR", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 11;
                FolderNode.SelectedImageIndex = 11;
            }
            else if (trimNode.Equals("CONTACTS", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 3;
                FolderNode.SelectedImageIndex = 3;
            }
            else if (trimNode.Equals("DELETED ITEMS", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 2;
                FolderNode.SelectedImageIndex = 2;
            }
            else if (trimNode.Equals("DRAFTS", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 9;
                FolderNode.SelectedImageIndex = 9;
            }
            else if (trimNode.Equals("INBOX", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 7;
                FolderNode.SelectedImageIndex = 7;
            }
            else if (trimNode.Equals("JOURNAL", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 8;
                FolderNode.SelectedImageIndex = 8;
            }
            else if (trimNode.Equals("NOTES", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 4;
                FolderNode.SelectedImageIndex = 4;
            }
            else if (trimNode.Equals("SENT ITEMS", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 10;
                FolderNode.SelectedImageIndex = 10;
            }
            else if (trimNode.Equals("TASKS", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 12;
                FolderNode.SelectedImageIndex = 12;
            }
            else if (trimNode.Equals("CONVERSATION ACTION HISTORY", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 5;
                FolderNode.SelectedImageIndex = 5;
            }
            else if (trimNode.Equals("COMMUNICATOR DATA", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 6;
                FolderNode.SelectedImageIndex = 6;
            }
            else if (trimNode.Equals("JUNK E-MAIL", StringComparison.OrdinalIgnoreCase))
            {
                FolderNode.ImageIndex = 15;
                FolderNode.SelectedImageIndex = 15;
            }
            else
            {
                // Any folder not named in the list above gets the generic image 14.
                FolderNode.ImageIndex = 14;
                FolderNode.SelectedImageIndex = 14;
            }
            Application.DoEvents();
        }
        catch (Exception ex)
        {
            Logger.Error("The execution of PopulateNodes failed due to: " + ex.Message);
        }
    }

    #endregion

    #region SUMMARY_PAGE

    /// <summary>
    /// Used to prepare the summary report after the merge process completed.
    /// </summary>>
    public void OpenResultsWindow(string srcName, string folderName, 
                   string extractedItemCount, bool summaryFlag, string filter)
    {
        try
        {
            string exelLoc = String.Empty;
            bool openReportFlag = false;

            Application.DoEvents();

            //
            //  Get the report file path.
            //
            exelLoc = ReportPath;

            // An exact "IPM." filter is shown as "IPM.*" in the report.
            if (filter.Equals("IPM.", StringComparison.OrdinalIgnoreCase))
            {
                filter = "IPM.*";
            }

            //
            //  Create the control and open a new windows browser form.
            //
            if (resultsForm == null)
            {
                //
                //  Create new instance of the results window.
                //
                resultsForm = new ResultsForm(this);
                // The main form stays disabled until CloseResultsForm runs; an exception after
                // this point leaves it disabled.
                mainForm.Enabled = false;
            }
            else
            {
                //
                //  Return if the results window is already open.
                //
                return;
            }

            //
            //  Pass the report location to the session host.
            //
            sessionHost.SetReport(exelLoc, openReportFlag);

            //
            //  Show the form.
            //
            resultsForm.Show(mainForm);

            //
            //  Populate the report details.
            //
            sessionHost.PopulateResults(exelLoc, folderName, filter, summaryFlag);

            Application.DoEvents();
        }
        catch (Exception ex)
        {
            Logger.Error("The execution of CreatePSTMAilCount failed due to: " + ex.Message);
        }
    }

    /// <summary>
    /// Used to reset main form enable value after closing the child form.
    /// </summary>
    public void CloseResultsForm()
    {
        mainForm.Enabled = true;
        // Clearing the field lets OpenResultsWindow create a new window next time.
        resultsForm = null;
    }

    #endregion

    #region DATA_GRID_SRC_SUMMARY

    /// <summary>
    /// Invoke method to show the information labels.
    /// </summary>
    public void ShowInfoPanelAsync()
    {
        mainForm.Invoke(new ToggleInfoPanelDelegate(ShowInfoPanel));
    }

    /// <summary>
    /// Used to show the information labels.
    /// </summary>
    public void ShowInfoPanel()
    {
        Application.DoEvents();

        mainForm.FolderCountValueLabel.Visible = true;
        mainForm.HintLabel.Visible = true;
        mainForm.FolderCountLabel.Visible = true;
    }

    /// <summary>
    /// Invoke method to update the counter value.
    /// </summary>
    public void SetCounterTextAsync(int rowcount)
    {
        mainForm.Invoke(new SetCounterDelegate(SetCounterText), rowcount);
    }

    /// <summary>
    /// Used to update the counter value.
    /// </summary>
    public void SetCounterText(int rowCount)
    {
        Application.DoEvents();

        mainForm.ItemsValueLabel.Text = rowCount.ToString();

        Application.DoEvents();
    }

    /// <summary>
    /// Invoke method to hide the information labels.
    /// </summary>
    public void HideInfoPanelAsync()
    {
        Application.DoEvents();
        mainForm.Invoke(new ToggleInfoPanelDelegate(HideInfoPanel));
    }

    /// <summary>
    /// Used to hide the information labels.
    /// </summary>
    public void HideInfoPanel()
    {
        Application.DoEvents();

        mainForm.FolderCountValueLabel.Visible = false;
        mainForm.HintLabel.Visible = false;
        mainForm.FolderCountLabel.Visible = false;
    }

    /// <summary>
    /// Used to update the colum headers and properties of the data grid control.
    /// </summary>
    public void ConfigureSummaryGrid()
    {
        Application.DoEvents();

        //
        // The vreate of the columns and assign the explicit widths
        // and sizing properties
        resultsForm.ResultsGrid.Columns.Clear();
        // The cells that AddSummaryRow fills rely on exactly these four columns in this order.
        resultsForm.ResultsGrid.Columns.Add("Psf_extract_src", "Source PST File Name");
        resultsForm.ResultsGrid.Columns.Add("Psf_copied_item_count", "Copied Item Count");
        resultsForm.ResultsGrid.Columns.Add("Psf_extracted_item_count", "Extracted Item Count");
        resultsForm.ResultsGrid.Columns.Add("Psf_extract_output_loc", "Output PST File Name");
        resultsForm.ResultsGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
    }

    /// <summary>
    /// Used to update the records in the data grid control.
    /// </summary>
    public void AddSummaryRow(string c1, string c2, string c3, string c4, int rows)
    {
        // rows must be the index of the row being added, equal to the grid's row count before the
        // add, because the cells are then set by that index.
        int rowcounter = rows + 1;

        Application.DoEvents();

        //
        //  Row count is 0 based, so accounting for the number of rows by
        //  adding 1, for the header row
        //
        resultsForm.FooterNote.Text = rowcounter.ToString();

        //
        //  Add the columns
        //
        resultsForm.ResultsGrid.Rows.Add(c1);
        // If rows does not match the new row's index, this writes into the wrong row or throws an
        // out-of-range exception.
        resultsForm.ResultsGrid.Rows[rows].Cells[1].Value = c2;
        resultsForm.ResultsGrid.Rows[rows].Cells[2].Value = c3;
        resultsForm.ResultsGrid.Rows[rows].Cells[3].Value = c4;
        
        Application.DoEvents();
    }

    #endregion

    #region DATA_GRID_CONTACT

    /// <summary>
    /// Used to update the colum headers and properties of the data grid control.
    /// </summary>
    public void ConfigureContactGrid()
    {
        Application.DoEvents();

        //
        // The vreate of the columns and assign the explicit widths
        // and sizing properties
        resultsForm.ResultsGrid.Columns.Clear();
        resultsForm.ResultsGrid.Columns.Add("Contact_Folder", "Folder Name");
        resultsForm.ResultsGrid.Columns.Add("Psf_ContactGalLegacyDN", "Exchange DN");
        resultsForm.ResultsGrid.Columns.Add("Psf_ContactEmail1EmailAddress", "Primary Email Address");
        resultsForm.ResultsGrid.Columns.Add("Psf_ContactEmail2EmailAddress", "Secondary Email Address");
        resultsForm.ResultsGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
    }

    /// <summary>
    /// Used to update the records in the data grid control.
    /// </summary>
    public void AddContactRow(string c1, string c2, string c3, string c4, int rows)
    {
        int rowcounter = rows + 1;

        Application.DoEvents();

        //
        //  Row count is 0 based, so accounting for the number of rows by
        //  adding 1, for the header row
        //
        resultsForm.FooterNote.Text = rowcounter.ToString();

        //
        //  Add the columns
        //
        resultsForm.ResultsGrid.Rows.Add(c1);
        resultsForm.ResultsGrid.Rows[rows].Cells[1].Value = c2;
        resultsForm.ResultsGrid.Rows[rows].Cells[2].Value = c3;
        resultsForm.ResultsGrid.Rows[rows].Cells[3].Value = c4;

        Application.DoEvents();
    }

    #endregion

    #region DATA_GRID_DISTLIST

    /// <summary>
    /// Used to update the colum headers and properties of the data grid control.
    /// </summary>
    public void ConfigureDistListGrid()
    {
        Application.DoEvents();

        //
        // The vreate of the columns and assign the explicit widths
        // and sizing properties
        resultsForm.ResultsGrid.Columns.Clear();
        // This grid has three columns; AddDistListRow writes only cells 1 and 2.
        resultsForm.ResultsGrid.Columns.Add("Contact_Folder", "Folder Name");
        resultsForm.ResultsGrid.Columns.Add("Psf_ContactGalLegacyDN", "Exchange DN");
        resultsForm.ResultsGrid.Columns.Add("Psf_ContactEmail1EmailAddress", "Primary Email Address");
        resultsForm.ResultsGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
    }

    /// <summary>
    /// Used to update the records in the data grid control.
    /// </summary>
    public void AddDistListRow(string c1, string c2, string c3, int rows)
    {
        int rowcounter = rows + 1;

        Application.DoEvents();

        //
        //  Row count is 0 based, so accounting for the number of rows by
        //  adding 1, for the header row
        //
        resultsForm.FooterNote.Text = rowcounter.ToString();

        //
        //  Add the columns
        //
        resultsForm.ResultsGrid.Rows.Add(c1);
        resultsForm.ResultsGrid.Rows[rows].Cells[1].Value = c2;
        resultsForm.ResultsGrid.Rows[rows].Cells[2].Value = c3;

        Application.DoEvents();
    }

    #endregion

    #region DATA_GRID_EMAIL

    /// <summary>
    /// Used to update the colum headers and properties of the data grid control.
    /// </summary>
    public void ConfigureMailGrid()
    {
        Application.DoEvents();

        //
        // The vreate of the columns and assign the explicit widths
        // and sizing properties
        resultsForm.ResultsGrid.Columns.Clear();
        resultsForm.ResultsGrid.Columns.Add("Contact_Folder", "Folder Name");
        resultsForm.ResultsGrid.Columns.Add("Psf_Mail_Subject", "Mail Subject");
        resultsForm.ResultsGrid.Columns.Add("Psf_Mail_Display", "Common Name");
        resultsForm.ResultsGrid.Columns.Add("Psf_Mail_Address", "Email Address");
        resultsForm.ResultsGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
    }

    /// <summary>
    /// Used to update the records in the data grid control.
    /// </summary>
    public void AddMailRow(string c1, string c2, string c3, string c4, int rows)
    {
        int rowcounter = rows + 1;

        Application.DoEvents();

        //
        //  Row count is 0 based, so accounting for the number of rows by
        //  adding 1, for the header row
        //
        resultsForm.FooterNote.Text = rowcounter.ToString();

        //
        //  Add the columns
        //
        resultsForm.ResultsGrid.Rows.Add(c1);
        resultsForm.ResultsGrid.Rows[rows].Cells[1].Value = c2;
        resultsForm.ResultsGrid.Rows[rows].Cells[2].Value = c3;
        resultsForm.ResultsGrid.Rows[rows].Cells[3].Value = c4;

        Application.DoEvents();
    }

    #endregion

    #region DATA_GRID_JOURNAL_NOTES

    /// <summary>
    /// Used to update the colum headers and properties of the data grid control.
    /// </summary>
    public void ConfigureJournalGrid()
    {
        Application.DoEvents();

        //
        // The vreate of the columns and assign the explicit widths
        // and sizing properties
        resultsForm.ResultsGrid.Columns.Clear();
        // A two-column grid, paired with AddJournalRow.
        resultsForm.ResultsGrid.Columns.Add("Contact_Folder", "Folder Name");
        resultsForm.ResultsGrid.Columns.Add("Psf_Journal_Subject", "Journal Subject");
        resultsForm.ResultsGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
    }

    /// <summary>
    /// Used to update the records in the data grid control.
    /// </summary>
    public void AddJournalRow(string c1, string c2, int rows)
    {
        int rowcounter = rows + 1;

        Application.DoEvents();

        //
        //  Row count is 0 based, so accounting for the number of rows by
        //  adding 1, for the header row
        //
        resultsForm.FooterNote.Text = rowcounter.ToString();

        //
        //  Add the columns
        //
        resultsForm.ResultsGrid.Rows.Add(c1);
        resultsForm.ResultsGrid.Rows[rows].Cells[1].Value = c2;

        Application.DoEvents();
    }

    #endregion

    #region HEADER_DATA_RECORDS

    /// <summary>
    /// Used to update the colum headers and properties of the data grid control.
    /// </summary>
    public void ConfigureHeaderGrid()
    {
        Application.DoEvents();

        //
        // The vreate of the columns and assign the explicit widths
        // and sizing properties
        resultsForm.ResultsGrid.Columns.Clear();
        // Five columns; AddHeaderRow is the only row writer that sets index 4.
        resultsForm.ResultsGrid.Columns.Add("Contact_Folder", "Folder Name");
        resultsForm.ResultsGrid.Columns.Add("Psf_Sender_Legacy_DN", "Sender");
        resultsForm.ResultsGrid.Columns.Add("Psf_Sender_Email_Addr", "Sender Email Address");
        resultsForm.ResultsGrid.Columns.Add("Psf_Recieved_Legacy_DN", "Recipient");
        resultsForm.ResultsGrid.Columns.Add("IPM_Category", "Category");
        resultsForm.ResultsGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        resultsForm.ResultsGrid.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
    }

    /// <summary>
    /// Used to update the records in the data grid control.
    /// </summary>
    public void AddHeaderRow(string c1, string c2, string c3, string c4, string c5, int rows)
    {
        int rowcounter = rows + 1;

        Application.DoEvents();

        //
        //  Row count is 0 based, so accounting for the number of rows by
        //  adding 1, for the header row
        //
        resultsForm.FooterNote.Text = rowcounter.ToString();

        //
        //  Add the columns
        //
        resultsForm.ResultsGrid.Rows.Add(c1);
        resultsForm.ResultsGrid.Rows[rows].Cells[1].Value = c2;
        resultsForm.ResultsGrid.Rows[rows].Cells[2].Value = c3;
        resultsForm.ResultsGrid.Rows[rows].Cells[3].Value = c4;
        resultsForm.ResultsGrid.Rows[rows].Cells[4].Value = c5;

        Application.DoEvents();
    }

    #endregion

    #endregion

    #region DELEGATES

    /// <summary>
    /// These delegates let worker-thread code reach the UI members above through Control.Invoke;
    /// each signature must match its target method.
    /// </summary>
    public delegate void UiAction();
    public delegate int IntQuery();
    public delegate void AddRootNodeDelegate(TreeNode node);
    public delegate void SetStatusDelegate(int count, string source, string destination);
    public delegate void AddChildNodeDelegate(string folder, TreeNode node, ArrayList types, long count);
    public delegate void SetProgressDelegate(int value);
    public delegate void SetNodeCountDelegate(long count, string folder);
    public delegate void ToggleTreeDelegate();
    public delegate void HideProgressDelegate();
    public delegate void ToggleInfoPanelDelegate();
    public delegate void SetCounterDelegate(int value);
    public delegate void ShowMessageDelegate(string message);
    public delegate void SetCurrentFileDelegate(string title, string info);
    public delegate ArrayList CollectNamesDelegate();

    #endregion
}
