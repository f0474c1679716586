/*
 * Main window that turns button, menu and tree clicks into calls on one ImportController built in
 * the constructor. Most handlers wrap the input in a small action or command object and call
 * Execute at once, on the UI thread. Merge instead starts ProcessingCommand on a new thread. A
 * double-click in the folder tree picks a source, folder and message-class filter, then asks the
 * controller to open the results window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.AccessControl;
using System.Threading;
using System.Windows.Forms;
using log4net;
using Redemption;

public sealed partial class MainForm : Form
{
	private ImportController controller;

	private StateStore stateStore;

	private Thread workerThread;

	public bool IsScanning;

	public bool IsPaused;

	public bool IsDirty;

	public bool IsFirstRun;

	private IContainer components = null;

	public PictureBox LogoBox;

	public MenuStrip MainMenu;

	public ToolStripMenuItem FileMenu;

	public ToolStripMenuItem HelpMenu;

	public StatusStrip BottomStatus;

	public ListView FileListView;

	public Label StatusLabel;

	public ColumnHeader NameColumn;

	public Button AddPstButton;

	public Button RemoveButton;

	public OpenFileDialog FileDialog;

	public TabControl MainTabs;

	public TabPage FirstTab;

	public TabPage SecondTab;

	public GroupBox OptionsGroup;

	public GroupBox OutputGroup;

	public Label PathLabel;

	public TextBox PathTextBox;

	public Button DestinationButton;

	public Button MergeButton;

	public ProgressBar ScanProgress;

	public GroupBox ModeGroup;

	public RadioButton ModeSingleRadio;

	public RadioButton ModeMultiRadio;

	public TreeView FolderTree;

	public FolderBrowserDialog FolderDialog;

	public Label TitleLabel;

	public Label SubtitleLabel;

	public Label CountLabel;

	public Label SourceLabel;

	public Label DateLabel;

	public Label OutputLabel;

	public Label ItemsLabel;

	public ProgressBar ExportProgress;

	public Label DetailLabel;

	public ImageList IconList;

	public ToolStripStatusLabel StatusText;

	public CheckBox RecursiveCheck;

	public Label HintLabel;

	public Label FolderCountValueLabel;

	public Button HelpButton;

	public Label ErrorLabel;

	public Label VersionLabel;

	public Label AuthorLabel;

	public Label FolderCountLabel;

	public ToolStripMenuItem AddFolderMenuItem;

	public ToolStripMenuItem SaveMenuItem;

	public ToolStripMenuItem ExitMenuItem;

	public GroupBox DetailsGroup;

	public Label NameValueLabel;

	public Label SizeValueLabel;

	public Label DateValueLabel;

	public Label TypeValueLabel;

	public Label ItemsValueLabel;

	public Label PathValueLabel;

	public Label CountValueLabel;

	public Label HashValueLabel;

	public Label NoteLabel;

	public ToolStripMenuItem ToolsMenuItem;

	public ToolStripMenuItem WriteLogMenuItem;

	public ToolStripMenuItem AboutMenuItem;

	public static ILog Logger = LogManager.GetLogger(StringDecoder.Decode(2108189509));

	private NotifyIcon trayIcon;

	public MainForm()
	{
		InitializeComponent();
		string text = null;
		// The path joins the program's startup folder with a decoded file name; only whether that
		// file exists is used.
		text = Path.Combine(Application.StartupPath, StringDecoder.Decode(2108188578));
		FileInfo fileInfo = new FileInfo(text);
		// The file's presence decides the first-run flag: it is false when the file exists and
		// true when it does not.
		if (fileInfo.Exists)
		{
			IsFirstRun = false;
		}
		else
		{
			IsFirstRun = true;
		}
		// The controller is created after InitializeComponent, so the form it receives already has
		// its controls.
		controller = new ImportController(this, IsFirstRun);
		stateStore = new StateStore();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Add PST...: each file picked in the dialog is added through its own AddFileAction.
	/// </summary>
	private void AddPstButton_Click(object sender, EventArgs e)
	{
		if (FileDialog.ShowDialog(this) == DialogResult.OK)
		{
			// FileNames lists every path chosen; with a single selection it holds one entry, so
			// one action runs per file.
			foreach (string file in FileDialog.FileNames)
			{
				new AddFileAction(controller, file).Execute();
			}
		}
	}

	/// <summary>
	/// File > Add folder...: adds the PST files of the folder picked.
	/// </summary>
	private void AddFolderMenuItem_Click(object sender, EventArgs e)
	{
		if (FolderDialog.ShowDialog(this) == DialogResult.OK)
		{
			new AddFolderAction(controller, FolderDialog.SelectedPath).Execute();
		}
	}

	/// <summary>
	/// Remove is enabled while rows are selected.
	/// </summary>
	private void FileListView_SelectedIndexChanged(object sender, EventArgs e)
	{
		RemoveButton.Enabled = FileListView.SelectedItems.Count > 0;
	}

	private void RemoveButton_Click(object sender, EventArgs e)
	{
		controller.RemoveSelectedItems();
	}

	private void DestinationButton_Click(object sender, EventArgs e)
	{
		new BrowseFolderAction(controller).Execute();
	}

	/// <summary>
	/// Merge: the run goes on the worker thread, which reaches the controls through Invoke.
	/// </summary>
	private void MergeButton_Click(object sender, EventArgs e)
	{
		// A Thread is a foreground thread unless marked otherwise, so the process keeps running
		// until the merge returns, even after the window closes.
		workerThread = new Thread(new ThreadStart(new ProcessingCommand(controller).Execute));
		workerThread.Start();
	}

	private void WriteLogMenuItem_Click(object sender, EventArgs e)
	{
		// The menu item's Checked state is read at click time and passed unchanged to the action.
		new ToggleAction(controller, WriteLogMenuItem.Checked).Execute();
	}

	/// <summary>
	/// Opens the results window: a source node shows the summary; a message-class node filters its
	/// folder by its own text; a folder node asks the filter, prefilled "IPM.".
	/// </summary>
	private void FolderTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
	{
		TreeNode node = e.Node;
		// A node without a parent is a source: the summary opens with empty folder and class
		// arguments and the flag set to true.
		if (node.Parent == null)
		{
			controller.OpenResultsWindow(node.Text, "", "", true, "IPM.");
			return;
		}

		string filter = node.Text;
		// Image index 1 marks a message-class node: its text becomes the filter and its parent is
		// the folder. For example, "IPM.Note" under "Inbox" gives the filter "IPM.Note" and the
		// folder "Inbox".
		if (node.ImageIndex == 1)
		{
			node = node.Parent;
		}
		else
		{
			// For any other node the user types the filter. Cancelling or closing the dialog
			// returns without opening a window.
			InputDialog dialog = new InputDialog();
			dialog.InputTextBox.Text = "IPM.";
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			filter = dialog.InputTextBox.Text;
		}

		TreeNode source = node;
		// Climbing to the top node gives the source name at any nesting depth.
		while (source.Parent != null)
		{
			source = source.Parent;
		}
		// The folder name is passed through GetNameWithoutExtension, and the source name is passed
		// as it is.
		controller.OpenResultsWindow(source.Text, controller.GetNameWithoutExtension(node.Text), "", false, filter);
	}
}
