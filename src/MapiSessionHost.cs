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

	private ItemFoundCallback itemFoundHandler;

	private FolderFoundCallback folderFoundHandler;

	private ProgressCallback progressHandler;

	private MailCallback mailHandler;

	private ErrorCallback errorHandler;

	private AttachmentCallback attachmentHandler;

	private CompleteCallback completeHandler;

	private CancelCallback cancelHandler;

	private PauseCallback pauseHandler;

	private ResumeCallback resumeHandler;

	private StopCallback stopHandler;

	private CloseCallback closeHandler;

	private LogMessageCallback logMessageHandler;

	private StepCallback stepHandler;

	private FileSavedCallback fileSavedHandler;

	private BytesCallback bytesHandler;

	private RetryCallback retryHandler;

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
			logMessageHandler += new LogMessageCallback(OnNotify);
			stepHandler += new StepCallback(OnNotify);
			fileSavedHandler += new FileSavedCallback(OnNotify);
			bytesHandler += new BytesCallback(OnNotify);
			retryHandler += new RetryCallback(OnItemNotify);
			itemFoundHandler += new ItemFoundCallback(OnNotify);
			folderFoundHandler += new FolderFoundCallback(OnItemNotify);
			progressHandler += new ProgressCallback(OnNotify);
			mailHandler += new MailCallback(OnMailNotify);
			errorHandler += new ErrorCallback(OnNotify);
			attachmentHandler += new AttachmentCallback(OnNotify);
			completeHandler += new CompleteCallback(OnComplete);
			cancelHandler += new CancelCallback(OnCancel);
			pauseHandler += new PauseCallback(OnPause);
			resumeHandler += new ResumeCallback(OnResume);
			stopHandler += new StopCallback(OnStop);
			closeHandler += new CloseCallback(OnClose);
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

	public delegate void LogMessageCallback(int count, string caption, string detail);

	public delegate void StepCallback(int step);

	/// <summary>
	/// Reports the outcome for one saved file: success flag, the items involved, the size in bytes
	/// and a message.
	/// </summary>
	public delegate void FileSavedCallback(string fileName, bool success, ArrayList items, long size, string message);

	public delegate void RetryCallback(int attempt);

	/// <summary>
	/// Byte counts are passed as long so large archives do not overflow an int.
	/// </summary>
	public delegate void BytesCallback(long bytes, string folder);

	public delegate void ItemFoundCallback(string first, string second, string third, string fourth, int value);

	public delegate void FolderFoundCallback(string first, string second, string third, string fourth, int value);

	public delegate void ProgressCallback(string first, string second, string third, int value);

	public delegate void MailCallback(string first, string second, string third, string fourth, int value);

	public delegate void ErrorCallback(string first, string second, int value);

	public delegate void CompleteCallback();

	public delegate void AttachmentCallback(string first, string second, string third, string fourth, string fifth, int value);

	public delegate void CancelCallback();

	public delegate void PauseCallback();

	public delegate void ResumeCallback();

	public delegate void StopCallback();

	public delegate void CloseCallback();
}
