public sealed partial class MainForm
{
	/// <summary>
	/// Designer-generated layout: the source list and its buttons, the destination, the merge mode
	/// and report details (sharing one place), the progress labels and bars, and the folder tree.
	/// Remove, Destination... and Merge start disabled; ImportController enables them.
	/// </summary>
	private void InitializeComponent()
	{
		this.MainMenu = new System.Windows.Forms.MenuStrip();
		this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
		this.AddFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.ToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.WriteLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.FileListView = new System.Windows.Forms.ListView();
		this.NameColumn = new System.Windows.Forms.ColumnHeader();
		this.AddPstButton = new System.Windows.Forms.Button();
		this.RemoveButton = new System.Windows.Forms.Button();
		this.PathLabel = new System.Windows.Forms.Label();
		this.PathTextBox = new System.Windows.Forms.TextBox();
		this.DestinationButton = new System.Windows.Forms.Button();
		this.MergeButton = new System.Windows.Forms.Button();
		this.ModeGroup = new System.Windows.Forms.GroupBox();
		this.ModeSingleRadio = new System.Windows.Forms.RadioButton();
		this.ModeMultiRadio = new System.Windows.Forms.RadioButton();
		this.RecursiveCheck = new System.Windows.Forms.CheckBox();
		this.DetailsGroup = new System.Windows.Forms.GroupBox();
		this.DetailLabel = new System.Windows.Forms.Label();
		this.NameValueLabel = new System.Windows.Forms.Label();
		this.NoteLabel = new System.Windows.Forms.Label();
		this.TypeValueLabel = new System.Windows.Forms.Label();
		this.CountLabel = new System.Windows.Forms.Label();
		this.SourceLabel = new System.Windows.Forms.Label();
		this.OutputLabel = new System.Windows.Forms.Label();
		this.ScanProgress = new System.Windows.Forms.ProgressBar();
		this.ExportProgress = new System.Windows.Forms.ProgressBar();
		this.ItemsLabel = new System.Windows.Forms.Label();
		this.ItemsValueLabel = new System.Windows.Forms.Label();
		this.FolderCountLabel = new System.Windows.Forms.Label();
		this.FolderCountValueLabel = new System.Windows.Forms.Label();
		this.HintLabel = new System.Windows.Forms.Label();
		this.FolderTree = new System.Windows.Forms.TreeView();
		this.FileDialog = new System.Windows.Forms.OpenFileDialog();
		this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
		this.MainMenu.SuspendLayout();
		this.ModeGroup.SuspendLayout();
		this.DetailsGroup.SuspendLayout();
		this.SuspendLayout();
		// 
		// MainMenu
		// 
		this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.FileMenu,
			this.ToolsMenuItem});
		this.MainMenu.Location = new System.Drawing.Point(0, 0);
		this.MainMenu.Name = "MainMenu";
		this.MainMenu.Size = new System.Drawing.Size(760, 24);
		this.MainMenu.TabIndex = 0;
		// 
		// FileMenu
		// 
		this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.AddFolderMenuItem});
		this.FileMenu.Name = "FileMenu";
		this.FileMenu.Text = "&File";
		// 
		// AddFolderMenuItem
		// 
		this.AddFolderMenuItem.Name = "AddFolderMenuItem";
		this.AddFolderMenuItem.Text = "Add &folder...";
		this.AddFolderMenuItem.Click += new System.EventHandler(this.AddFolderMenuItem_Click);
		// 
		// ToolsMenuItem
		// 
		this.ToolsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.WriteLogMenuItem});
		this.ToolsMenuItem.Name = "ToolsMenuItem";
		this.ToolsMenuItem.Text = "&Tools";
		// 
		// WriteLogMenuItem
		// 
		this.WriteLogMenuItem.CheckOnClick = true;
		this.WriteLogMenuItem.Name = "WriteLogMenuItem";
		this.WriteLogMenuItem.Text = "Write log file";
		this.WriteLogMenuItem.Click += new System.EventHandler(this.WriteLogMenuItem_Click);
		// 
		// FileListView
		// 
		this.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.NameColumn});
		this.FileListView.FullRowSelect = true;
		this.FileListView.HideSelection = false;
		this.FileListView.Location = new System.Drawing.Point(12, 32);
		this.FileListView.Name = "FileListView";
		this.FileListView.Size = new System.Drawing.Size(400, 150);
		this.FileListView.TabIndex = 1;
		this.FileListView.UseCompatibleStateImageBehavior = false;
		this.FileListView.View = System.Windows.Forms.View.Details;
		this.FileListView.SelectedIndexChanged += new System.EventHandler(this.FileListView_SelectedIndexChanged);
		// 
		// NameColumn
		// 
		this.NameColumn.Text = "Source PST files";
		this.NameColumn.Width = 380;
		// 
		// AddPstButton
		// 
		this.AddPstButton.Location = new System.Drawing.Point(420, 32);
		this.AddPstButton.Name = "AddPstButton";
		this.AddPstButton.Size = new System.Drawing.Size(100, 23);
		this.AddPstButton.TabIndex = 2;
		this.AddPstButton.Text = "Add PST...";
		this.AddPstButton.UseVisualStyleBackColor = true;
		this.AddPstButton.Click += new System.EventHandler(this.AddPstButton_Click);
		// 
		// RemoveButton
		// 
		this.RemoveButton.Enabled = false;
		this.RemoveButton.Location = new System.Drawing.Point(420, 61);
		this.RemoveButton.Name = "RemoveButton";
		this.RemoveButton.Size = new System.Drawing.Size(100, 23);
		this.RemoveButton.TabIndex = 3;
		this.RemoveButton.Text = "Remove";
		this.RemoveButton.UseVisualStyleBackColor = true;
		this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
		// 
		// PathLabel
		// 
		this.PathLabel.AutoSize = true;
		this.PathLabel.Location = new System.Drawing.Point(12, 192);
		this.PathLabel.Name = "PathLabel";
		this.PathLabel.Size = new System.Drawing.Size(95, 13);
		this.PathLabel.TabIndex = 4;
		this.PathLabel.Text = "Destination folder:";
		// 
		// PathTextBox
		// 
		this.PathTextBox.Location = new System.Drawing.Point(12, 208);
		this.PathTextBox.Name = "PathTextBox";
		this.PathTextBox.ReadOnly = true;
		this.PathTextBox.Size = new System.Drawing.Size(400, 20);
		this.PathTextBox.TabIndex = 5;
		// 
		// DestinationButton
		// 
		this.DestinationButton.Enabled = false;
		this.DestinationButton.Location = new System.Drawing.Point(420, 206);
		this.DestinationButton.Name = "DestinationButton";
		this.DestinationButton.Size = new System.Drawing.Size(100, 23);
		this.DestinationButton.TabIndex = 6;
		this.DestinationButton.Text = "Destination...";
		this.DestinationButton.UseVisualStyleBackColor = true;
		this.DestinationButton.Click += new System.EventHandler(this.DestinationButton_Click);
		// 
		// MergeButton
		// 
		this.MergeButton.Enabled = false;
		this.MergeButton.Location = new System.Drawing.Point(420, 242);
		this.MergeButton.Name = "MergeButton";
		this.MergeButton.Size = new System.Drawing.Size(100, 23);
		this.MergeButton.TabIndex = 7;
		this.MergeButton.Text = "Merge";
		this.MergeButton.UseVisualStyleBackColor = true;
		this.MergeButton.Click += new System.EventHandler(this.MergeButton_Click);
		// 
		// ModeGroup
		// 
		this.ModeGroup.Controls.Add(this.ModeSingleRadio);
		this.ModeGroup.Controls.Add(this.ModeMultiRadio);
		this.ModeGroup.Controls.Add(this.RecursiveCheck);
		this.ModeGroup.Location = new System.Drawing.Point(12, 236);
		this.ModeGroup.Name = "ModeGroup";
		this.ModeGroup.Size = new System.Drawing.Size(400, 88);
		this.ModeGroup.TabIndex = 8;
		this.ModeGroup.TabStop = false;
		this.ModeGroup.Text = "Merge mode";
		// 
		// ModeSingleRadio
		// 
		this.ModeSingleRadio.AutoSize = true;
		this.ModeSingleRadio.Checked = true;
		this.ModeSingleRadio.Location = new System.Drawing.Point(10, 18);
		this.ModeSingleRadio.Name = "ModeSingleRadio";
		this.ModeSingleRadio.Size = new System.Drawing.Size(220, 17);
		this.ModeSingleRadio.TabIndex = 0;
		this.ModeSingleRadio.TabStop = true;
		this.ModeSingleRadio.Text = "Keep a top folder for each source PST";
		this.ModeSingleRadio.UseVisualStyleBackColor = true;
		// 
		// ModeMultiRadio
		// 
		this.ModeMultiRadio.AutoSize = true;
		this.ModeMultiRadio.Location = new System.Drawing.Point(10, 40);
		this.ModeMultiRadio.Name = "ModeMultiRadio";
		this.ModeMultiRadio.Size = new System.Drawing.Size(220, 17);
		this.ModeMultiRadio.TabIndex = 1;
		this.ModeMultiRadio.Text = "Merge folders of the same name";
		this.ModeMultiRadio.UseVisualStyleBackColor = true;
		// 
		// RecursiveCheck
		// 
		this.RecursiveCheck.AutoSize = true;
		this.RecursiveCheck.Location = new System.Drawing.Point(10, 62);
		this.RecursiveCheck.Name = "RecursiveCheck";
		this.RecursiveCheck.Size = new System.Drawing.Size(120, 17);
		this.RecursiveCheck.TabIndex = 2;
		this.RecursiveCheck.Text = "Include subfolders";
		this.RecursiveCheck.UseVisualStyleBackColor = true;
		// 
		// DetailsGroup
		// 
		this.DetailsGroup.Controls.Add(this.DetailLabel);
		this.DetailsGroup.Controls.Add(this.NameValueLabel);
		this.DetailsGroup.Controls.Add(this.NoteLabel);
		this.DetailsGroup.Controls.Add(this.TypeValueLabel);
		this.DetailsGroup.Location = new System.Drawing.Point(12, 236);
		this.DetailsGroup.Name = "DetailsGroup";
		this.DetailsGroup.Size = new System.Drawing.Size(400, 88);
		this.DetailsGroup.TabIndex = 9;
		this.DetailsGroup.TabStop = false;
		this.DetailsGroup.Text = "Report";
		this.DetailsGroup.Visible = false;
		// 
		// DetailLabel
		// 
		this.DetailLabel.AutoSize = true;
		this.DetailLabel.Location = new System.Drawing.Point(10, 22);
		this.DetailLabel.Name = "DetailLabel";
		this.DetailLabel.Size = new System.Drawing.Size(55, 13);
		this.DetailLabel.TabIndex = 0;
		this.DetailLabel.Text = "Report file:";
		// 
		// NameValueLabel
		// 
		this.NameValueLabel.Location = new System.Drawing.Point(90, 22);
		this.NameValueLabel.Name = "NameValueLabel";
		this.NameValueLabel.Size = new System.Drawing.Size(300, 20);
		this.NameValueLabel.TabIndex = 1;
		// 
		// NoteLabel
		// 
		this.NoteLabel.AutoSize = true;
		this.NoteLabel.Location = new System.Drawing.Point(10, 48);
		this.NoteLabel.Name = "NoteLabel";
		this.NoteLabel.Size = new System.Drawing.Size(55, 13);
		this.NoteLabel.TabIndex = 2;
		this.NoteLabel.Text = "Report path:";
		// 
		// TypeValueLabel
		// 
		this.TypeValueLabel.Location = new System.Drawing.Point(90, 48);
		this.TypeValueLabel.Name = "TypeValueLabel";
		this.TypeValueLabel.Size = new System.Drawing.Size(300, 32);
		this.TypeValueLabel.TabIndex = 3;
		// 
		// CountLabel
		// 
		this.CountLabel.AutoSize = true;
		this.CountLabel.Location = new System.Drawing.Point(12, 330);
		this.CountLabel.Name = "CountLabel";
		this.CountLabel.Size = new System.Drawing.Size(0, 13);
		this.CountLabel.TabIndex = 10;
		// 
		// SourceLabel
		// 
		this.SourceLabel.AutoSize = true;
		this.SourceLabel.Location = new System.Drawing.Point(12, 346);
		this.SourceLabel.Name = "SourceLabel";
		this.SourceLabel.Size = new System.Drawing.Size(0, 13);
		this.SourceLabel.TabIndex = 11;
		// 
		// OutputLabel
		// 
		this.OutputLabel.AutoSize = true;
		this.OutputLabel.Location = new System.Drawing.Point(12, 362);
		this.OutputLabel.Name = "OutputLabel";
		this.OutputLabel.Size = new System.Drawing.Size(0, 13);
		this.OutputLabel.TabIndex = 12;
		// 
		// ScanProgress
		// 
		this.ScanProgress.Location = new System.Drawing.Point(12, 382);
		this.ScanProgress.Name = "ScanProgress";
		this.ScanProgress.Size = new System.Drawing.Size(400, 16);
		this.ScanProgress.TabIndex = 13;
		// 
		// ExportProgress
		// 
		this.ExportProgress.Location = new System.Drawing.Point(12, 402);
		this.ExportProgress.Name = "ExportProgress";
		this.ExportProgress.Size = new System.Drawing.Size(400, 16);
		this.ExportProgress.TabIndex = 14;
		// 
		// ItemsLabel
		// 
		this.ItemsLabel.AutoSize = true;
		this.ItemsLabel.Location = new System.Drawing.Point(12, 426);
		this.ItemsLabel.Name = "ItemsLabel";
		this.ItemsLabel.Size = new System.Drawing.Size(70, 13);
		this.ItemsLabel.TabIndex = 15;
		this.ItemsLabel.Text = "Items copied:";
		// 
		// ItemsValueLabel
		// 
		this.ItemsValueLabel.AutoSize = true;
		this.ItemsValueLabel.Location = new System.Drawing.Point(110, 426);
		this.ItemsValueLabel.Name = "ItemsValueLabel";
		this.ItemsValueLabel.Size = new System.Drawing.Size(0, 13);
		this.ItemsValueLabel.TabIndex = 16;
		// 
		// FolderCountLabel
		// 
		this.FolderCountLabel.AutoSize = true;
		this.FolderCountLabel.Location = new System.Drawing.Point(12, 446);
		this.FolderCountLabel.Name = "FolderCountLabel";
		this.FolderCountLabel.Size = new System.Drawing.Size(90, 13);
		this.FolderCountLabel.TabIndex = 17;
		this.FolderCountLabel.Text = "Records in folder:";
		this.FolderCountLabel.Visible = false;
		// 
		// FolderCountValueLabel
		// 
		this.FolderCountValueLabel.AutoSize = true;
		this.FolderCountValueLabel.Location = new System.Drawing.Point(110, 446);
		this.FolderCountValueLabel.Name = "FolderCountValueLabel";
		this.FolderCountValueLabel.Size = new System.Drawing.Size(0, 13);
		this.FolderCountValueLabel.TabIndex = 18;
		this.FolderCountValueLabel.Visible = false;
		// 
		// HintLabel
		// 
		this.HintLabel.AutoSize = true;
		this.HintLabel.Location = new System.Drawing.Point(160, 446);
		this.HintLabel.Name = "HintLabel";
		this.HintLabel.Size = new System.Drawing.Size(250, 13);
		this.HintLabel.TabIndex = 19;
		this.HintLabel.Text = "Double-click a tree node to view the report.";
		this.HintLabel.Visible = false;
		// 
		// FolderTree
		// 
		this.FolderTree.Location = new System.Drawing.Point(530, 32);
		this.FolderTree.Name = "FolderTree";
		this.FolderTree.Size = new System.Drawing.Size(218, 428);
		this.FolderTree.TabIndex = 20;
		this.FolderTree.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.FolderTree_NodeMouseDoubleClick);
		// 
		// FileDialog
		// 
		this.FileDialog.Filter = "PST files (*.pst)|*.pst";
		this.FileDialog.Multiselect = true;
		this.FileDialog.Title = "Add PST files";
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(760, 472);
		this.Controls.Add(this.FolderTree);
		this.Controls.Add(this.HintLabel);
		this.Controls.Add(this.FolderCountValueLabel);
		this.Controls.Add(this.FolderCountLabel);
		this.Controls.Add(this.ItemsValueLabel);
		this.Controls.Add(this.ItemsLabel);
		this.Controls.Add(this.ExportProgress);
		this.Controls.Add(this.ScanProgress);
		this.Controls.Add(this.OutputLabel);
		this.Controls.Add(this.SourceLabel);
		this.Controls.Add(this.CountLabel);
		this.Controls.Add(this.DetailsGroup);
		this.Controls.Add(this.ModeGroup);
		this.Controls.Add(this.MergeButton);
		this.Controls.Add(this.DestinationButton);
		this.Controls.Add(this.PathTextBox);
		this.Controls.Add(this.PathLabel);
		this.Controls.Add(this.RemoveButton);
		this.Controls.Add(this.AddPstButton);
		this.Controls.Add(this.FileListView);
		this.Controls.Add(this.MainMenu);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MainMenuStrip = this.MainMenu;
		this.MaximizeBox = false;
		this.Name = "MainForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "PST Merge";
		this.MainMenu.ResumeLayout(false);
		this.MainMenu.PerformLayout();
		this.ModeGroup.ResumeLayout(false);
		this.ModeGroup.PerformLayout();
		this.DetailsGroup.ResumeLayout(false);
		this.DetailsGroup.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
