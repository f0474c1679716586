internal sealed partial class FolderAction : ActionBase
{
	protected string folderPath = string.Empty;

	/// <summary>
	/// Holds the path only; Execute defined elsewhere consumes it.
	/// </summary>
	public FolderAction(ImportController owner, string path)
		: base(owner)
	{
		folderPath = path;
	}

	/// <summary>
	/// Adds the stored path to the list as one PST file.
	/// </summary>
	public override void Execute()
	{
		controller.AddFile(folderPath);
	}
}
