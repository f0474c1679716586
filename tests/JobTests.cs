/*
 * Drives each feature through a shown MainForm, and checks its buttons, lists, tree, results
 * window, output files and log. Sources and destinations come from Ui, whose folders are fresh
 * random directories under the test's base directory, so no test sees another's files. Files are
 * added through AddFileAction, using the form's own private controller, or through the form's menu
 * and buttons with Ui.Answer closing the modal dialogs. Merge tests build on Ui.Merged, which
 * waits until the details panel is visible before any assertion reads the tree or the report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// One test for each thing the program does, each through MainForm and the program's own
/// actions, and the cases that their rules and branches rest on.
/// </summary>
public class JobTests
{
	[Fact]
	public void Start_OpensTheMainWindowWithOnlyAddEnabled()
	{
		MainForm form = Ui.Open();
		Assert.True(form.Visible && form.AddPstButton.Enabled && form.ModeGroup.Visible);
		Assert.False(form.RemoveButton.Enabled || form.DestinationButton.Enabled || form.MergeButton.Enabled || form.DetailsGroup.Visible);
		form.Close();
	}

	[Fact]
	public void AddPst_ListsEachFile()
	{
		MainForm form = Ui.Open();
		string folder = Ui.Sources();
		// After one file the Destination button stays disabled; the second file enables it.
		new AddFileAction(Ui.Controller(form), Path.Combine(folder, "a.pst")).Execute();
		Assert.False(form.DestinationButton.Enabled);
		new AddFileAction(Ui.Controller(form), Path.Combine(folder, "b.pst")).Execute();
		Assert.Equal(new[] { Path.Combine(folder, "a.pst"), Path.Combine(folder, "b.pst") }, form.FileListView.Items.Cast<ListViewItem>().Select(i => i.Text));
		Assert.True(form.DestinationButton.Enabled);
		form.Close();
	}

	[Fact]
	public void AddPst_RefusesAFileThatIsNoPstAndAFileListedAlready()
	{
		MainForm form = Ui.Open();
		string pst = Path.Combine(Ui.Sources(), "a.pst");
		string text = Path.Combine(Ui.NewFolder(), "x.pst");
		// Unlike the files written by Ui.Pst, this one does not start with a !BDN line.
		File.WriteAllText(text, "not a store\n");
		List<string> captions = Ui.Answer(delegate
		{
			new AddFileAction(Ui.Controller(form), text).Execute();
			new AddFileAction(Ui.Controller(form), pst).Execute();
			new AddFileAction(Ui.Controller(form), pst).Execute();
			new AddFileAction(Ui.Controller(form), text).Execute();
		});
		// There are three captions for four adds: the first add of the PST shows no dialog, the
		// repeat gives "Duplicate Entry", and each add of the text file gives "PST Merge".
		Assert.Equal(new[] { "PST Merge", "Duplicate Entry", "PST Merge" }, captions);
		Assert.Single(form.FileListView.Items);
		form.Close();
	}

	[Fact]
	public void AddFolder_ListsItsPstFilesAndTellsOfAnEmptyFolder()
	{
		MainForm form = Ui.Listed();
		Assert.Equal(2, form.FileListView.Items.Count);
		Assert.True(form.DestinationButton.Enabled);
		// The new folder has no .pst files, so the menu click shows a "PST Merge" message and the
		// list keeps its two rows.
		form.FolderDialog.SelectedPath = Ui.NewFolder();
		Assert.Contains("PST Merge", Ui.Answer(() => form.AddFolderMenuItem.PerformClick()));
		Assert.Equal(2, form.FileListView.Items.Count);
		form.Close();
	}

	[Fact]
	public void Remove_TakesOutTheSelectedRows()
	{
		MainForm form = Ui.Listed();
		form.FileListView.Items[0].Selected = true;
		form.RemoveButton.PerformClick();
		Assert.Equal("b.pst", Path.GetFileName(form.FileListView.Items.Cast<ListViewItem>().Single().Text));
		// With one row left, Destination stays enabled; only emptying the list disables it along
		// with Remove.
		Assert.True(form.DestinationButton.Enabled);
		form.FileListView.Items[0].Selected = true;
		form.RemoveButton.PerformClick();
		Assert.Empty(form.FileListView.Items);
		Assert.False(form.RemoveButton.Enabled || form.DestinationButton.Enabled);
		form.Close();
	}

	[Fact]
	public void Destination_ShowsTheFolderAndEnablesMerge()
	{
		MainForm form = Ui.Listed();
		string destination = Ui.NewFolder();
		form.FolderDialog.SelectedPath = destination;
		Ui.Answer(() => form.DestinationButton.PerformClick());
		Assert.Equal(destination, form.PathTextBox.Text);
		Assert.True(form.MergeButton.Enabled);
		form.Close();
	}

	[Fact]
	public void Merge_KeepsATopFolderPerSourceWithItsSubfoldersAndReportsEachItem()
	{
		// Without same-name merging, each output line's folder is prefixed with its source's name,
		// as in a.pst\Inbox\Sub.
		MainForm form = Ui.Merged(false, true);
		string[] output = File.ReadAllLines(Directory.GetFiles(form.PathTextBox.Text, "*.pst").Single());
		Assert.Contains("a.pst\\Inbox\\Sub\tIPM.Note\tDeep\tAnn\tann@x.org\tbob@x.org\t\t\t", output);
		Assert.Contains("b.pst\\Notes\tIPM.DistList\tTeam\t\t/o=X/cn=team\t\t\tteam@x.org\t", output);
		string[] report = File.ReadAllLines(Path.Combine(form.PathTextBox.Text, form.NameValueLabel.Text));
		Assert.Equal("Source PST,Output PST,Folder,Message Class,Subject,Sender Name,Sender Address,Recipients,Categories,Email 1,Email 2,Copied", report[0]);
		// One header line and one line for each of the six source items.
		Assert.Equal(7, report.Length);
		// report[4] is b.pst's Inbox item, after a.pst's three. Its subject is quoted because it
		// holds a comma, and its inner quotes are doubled.
		Assert.EndsWith(".pst,Inbox,IPM.Note,\"See \"\"this\"\", please\",Cy,cy@x.org,ann@x.org,,,,True", report[4]);
		Assert.Equal(new[] { "a.pst", "b.pst" }, form.FolderTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
		TreeNode a = form.FolderTree.Nodes[0];
		TreeNode b = form.FolderTree.Nodes[1];
		// Sub's item is not counted in Inbox's "1 records". Sub is shown as a child of Inbox,
		// after the message-class node.
		Assert.Equal(new[] { "Inbox (1 records ) ", "Contacts (1 records ) " }, a.Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal(new[] { "IPM.Note", "Sub" }, a.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal("Notes (2 records ) ", b.Nodes[1].Text);
		Assert.Equal(new[] { "IPM.StickyNote", "IPM.DistList" }, b.Nodes[1].Nodes.Cast<TreeNode>().Select(n => n.Text));
		Assert.Equal("3", form.ItemsValueLabel.Text);
		form.Close();
	}

	[Fact]
	public void Merge_MergesSameNamedFoldersAndLeavesSubfoldersOut()
	{
		MainForm form = Ui.Merged(true, false);
		string[] output = File.ReadAllLines(Directory.GetFiles(form.PathTextBox.Text, "*.pst").Single());
		// With same-name merging, the Inbox items of both sources share the unprefixed Inbox
		// folder.
		Assert.Equal(2, output.Count(l => l.StartsWith("Inbox\tIPM.Note\t")));
		Assert.DoesNotContain(output, l => l.Contains("Sub") || l.Contains(".pst"));
		string[] report = File.ReadAllLines(Path.Combine(form.PathTextBox.Text, form.NameValueLabel.Text));
		// Sub's item is left out without subfolders, so five item lines follow the header.
		Assert.Equal(6, report.Length);
		Assert.DoesNotContain(report, l => l.Contains(",Sub,"));
		Assert.Single(form.FolderTree.Nodes[0].Nodes[0].Nodes);
		form.Close();
	}

	[Fact]
	public void Results_ASourceNodeShowsTheSummaryInOneWindowThatDisablesTheMainForm()
	{
		MainForm form = Ui.Merged(false, true);
		Ui.DoubleClick(form, form.FolderTree.Nodes[0]);
		// A second double-click does not open a second window; Single would fail if it did.
		Ui.DoubleClick(form, form.FolderTree.Nodes[1]);
		ResultsForm results = Application.OpenForms.OfType<ResultsForm>().Single();
		Assert.False(form.Enabled);
		string output = Directory.GetFiles(form.PathTextBox.Text, "*.pst").Single();
		// The fields are separated with "|", and ";" separates the headers, a.pst's row and the
		// footer.
		Assert.Equal("Source PST File Name|Copied Item Count|Extracted Item Count|Output PST File Name;a.pst|3|3|" + Path.GetFileName(output) + ";2", Grid(results));
		results.Close();
		Assert.True(form.Enabled);
		form.Close();
	}

	[Fact]
	public void Results_TheFilterChoosesTheGridAndItsRows()
	{
		MainForm form = Ui.Merged(false, true);
		TreeNode a = form.FolderTree.Nodes[0];
		TreeNode b = form.FolderTree.Nodes[1];
		// The columns depend on the node: a folder node lists sender and recipient. The
		// message-class nodes below it list fields for their class: a note, a contact, a sticky
		// note or a distribution list.
		Assert.Equal("Folder Name|Sender|Sender Email Address|Recipient|Category;Inbox|Ann|ann@x.org|bob@x.org|Work;2", Show(form, a.Nodes[0]));
		Assert.Equal("Folder Name|Mail Subject|Common Name|Email Address;Inbox|Hello|Ann|ann@x.org;2", Show(form, a.Nodes[0].Nodes[0]));
		Assert.Equal("Folder Name|Exchange DN|Primary Email Address|Secondary Email Address;Contacts|/o=X/cn=bob|bob@x.org|bob@home.org;1", Show(form, a.Nodes[1].Nodes[0]));
		Assert.Equal("Folder Name|Journal Subject;Notes|Remember;1", Show(form, b.Nodes[1].Nodes[0]));
		Assert.Equal("Folder Name|Exchange DN|Primary Email Address;Notes|/o=X/cn=team|team@x.org;1", Show(form, b.Nodes[1].Nodes[1]));
		form.Close();
	}

	[Fact]
	public void LogFile_HoldsTheStartLinesAndWhatIsLoggedAfterwards()
	{
		string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Merge.log");
		// The old log is deleted first, so only this run's lines are read.
		File.Delete(log);
		MainForm form = Ui.Open();
		form.WriteLogMenuItem.PerformClick();
		// The folder does not exist, so the AddFolder job fails and logs that failure.
		new AddFolderAction(Ui.Controller(form), Path.Combine(Ui.NewFolder(), "missing")).Execute();
		// FileShare.ReadWrite lets this read open the file even while another handle has it open
		// for writing.
		using (StreamReader reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
		{
			string text = reader.ReadToEnd();
			Assert.Contains("Start the execution of PST Merge Plugin", text);
			Assert.Contains("MAPI session host started", text);
			Assert.Contains("The execution of the AddFolder is failed", text);
		}
		form.Close();
	}

	/// <summary>
	/// Double-clicks the node, answering the filter dialog with its prefilled text, and returns
	/// the results grid as text; the window is closed again.
	/// </summary>
	private static string Show(MainForm form, TreeNode node)
	{
		// Each call closes its window before returning, so only one ResultsForm is open for Single
		// to find.
		Ui.Answer(() => Ui.DoubleClick(form, node));
		ResultsForm results = Application.OpenForms.OfType<ResultsForm>().Single();
		string grid = Grid(results);
		results.Close();
		return grid;
	}

	/// <summary>
	/// Column headers, the first row's cells (file paths by name) and FooterNote.
	/// </summary>
	private static string Grid(ResultsForm results)
	{
		// Only the first row is read; cells ending in .pst are cut to the file name, so the random
		// folder paths do not appear in the expected text.
		DataGridView grid = results.ResultsGrid;
		return string.Join("|", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)) + ";"
			+ string.Join("|", grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString()).Select(v => v.EndsWith(".pst") ? Path.GetFileName(v) : v)) + ";"
			+ results.FooterNote.Text;
	}
}
