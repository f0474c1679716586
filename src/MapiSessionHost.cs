using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using Redemption;
using log4net;

internal sealed partial class MapiSessionHost
{
	private ImportController controller;

	private ListDictionary storeTable;

	public RDOSession Session;

	public RDOPstStore PrimaryStore;

	public RDOPstStore ArchiveStore;

	public RDOPstStore PublicStore;

	public RDOPstStore SharedStore;

	public RDOFolder InboxFolder;

	public RDOFolder SentFolder;

	public RDOFolder DraftsFolder;

	public bool IsConnected;

	public bool IsExporting;

	public bool IsCancelRequested;

	public bool IsRecursive;

	public bool IsInteractive;

	public string currentFolder = string.Empty;

	public string currentStore = string.Empty;

	public ArrayList FoundItems = new ArrayList();

	public ArrayList FoundFolders = new ArrayList();

	public ArrayList FailedItems = new ArrayList();

	public int ItemCount;

	public int FolderCount;

	public int ErrorCount;

	public int ProcessedCount;

	public int SkippedCount;

	private SummaryRowCallback summaryRowHandler;

	private ContactRowCallback contactRowHandler;

	private DistListRowCallback distListRowHandler;

	private MailRowCallback mailRowHandler;

	private JournalRowCallback journalRowHandler;

	private HeaderRowCallback headerRowHandler;

	private SummaryGridCallback summaryGridHandler;

	private ContactGridCallback contactGridHandler;

	private DistListGridCallback distListGridHandler;

	private MailGridCallback mailGridHandler;

	private JournalGridCallback journalGridHandler;

	private HeaderGridCallback headerGridHandler;

	private StatusCallback statusHandler;

	private StepCallback stepHandler;

	private TreeNodeCallback treeNodeHandler;

	private FolderCountCallback folderCountHandler;

	private ItemCountCallback itemCountHandler;

	private ILog logger = LogManager.GetLogger(StringDecoder.Decode(2108189532));

	/// <summary>
	/// Every callback is routed to one of a few shared handlers, so OnNotify and OnItemNotify must
	/// cope with several signatures through their overloads.
	/// </summary>
	public MapiSessionHost(ImportController owner, bool interactive)
	{
		try
		{
			controller = owner;
			IsInteractive = interactive;
			statusHandler += new StatusCallback(OnNotify);
			stepHandler += new StepCallback(OnNotify);
			treeNodeHandler += new TreeNodeCallback(OnNotify);
			folderCountHandler += new FolderCountCallback(OnNotify);
			itemCountHandler += new ItemCountCallback(OnItemNotify);
			summaryRowHandler += new SummaryRowCallback(OnNotify);
			contactRowHandler += new ContactRowCallback(OnItemNotify);
			distListRowHandler += new DistListRowCallback(OnNotify);
			mailRowHandler += new MailRowCallback(OnMailNotify);
			journalRowHandler += new JournalRowCallback(OnNotify);
			headerRowHandler += new HeaderRowCallback(OnNotify);
			summaryGridHandler += new SummaryGridCallback(OnSummaryGrid);
			contactGridHandler += new ContactGridCallback(OnContactGrid);
			distListGridHandler += new DistListGridCallback(OnDistListGrid);
			mailGridHandler += new MailGridCallback(OnMailGrid);
			journalGridHandler += new JournalGridCallback(OnJournalGrid);
			headerGridHandler += new HeaderGridCallback(OnHeaderGrid);
			// A failure in the constructor or in Logon is caught below, logged and shown with the
			// no-session message; the host is kept, so the window still opens.
			Session = new RDOSessionClass();
			Session.Logon();
			// storeTable is created only after Logon succeeds; if Logon throws, it stays null.
			storeTable = new ListDictionary();
			// Session was just assigned from a constructor call, so this branch is not reached
			// through that path; a failed logon shows up as an exception instead.
			if (Session == null)
			{
				MessageBox.Show(StringDecoder.Decode(2108189364), StringDecoder.Decode(2108188500), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		catch (Exception ex)
		{
			// Only the exception message is logged, not the stack trace, and the exception is not
			// rethrown; the user is told that there is no MAPI session.
			logger.Error(StringDecoder.Decode(2108189438) + ex.Message);
			MessageBox.Show(StringDecoder.Decode(2108189364), StringDecoder.Decode(2108188500), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	public delegate void StatusCallback(int position, string source, string output);

	public delegate void StepCallback(int step);

	/// <summary>
	/// Adds a node to the folder tree: a source's root, or a folder with its message classes, its
	/// item count and the name of the node that holds it.
	/// </summary>
	public delegate void TreeNodeCallback(string folder, bool isRoot, ArrayList messageClasses, long itemCount, string holder);

	public delegate void ItemCountCallback(int count);

	/// <summary>
	/// Item counts are passed as long so large folders do not overflow an int.
	/// </summary>
	public delegate void FolderCountCallback(long count, string folder);

	public delegate void SummaryRowCallback(string first, string second, string third, string fourth, int value);

	public delegate void ContactRowCallback(string first, string second, string third, string fourth, int value);

	public delegate void DistListRowCallback(string first, string second, string third, int value);

	public delegate void MailRowCallback(string first, string second, string third, string fourth, int value);

	public delegate void JournalRowCallback(string first, string second, int value);

	public delegate void SummaryGridCallback();

	public delegate void HeaderRowCallback(string first, string second, string third, string fourth, string fifth, int value);

	public delegate void ContactGridCallback();

	public delegate void DistListGridCallback();

	public delegate void MailGridCallback();

	public delegate void JournalGridCallback();

	public delegate void HeaderGridCallback();
}
