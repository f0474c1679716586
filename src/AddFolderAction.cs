internal sealed class AddFolderAction : ActionBase
{
	protected string folderPath = string.Empty;

	public AddFolderAction(ImportController owner, string path)
		: base(owner)
	{
		folderPath = path;
	}

	/// <summary>
	/// Passes the stored folder path to AddFolder; an empty path is forwarded unchanged.
	/// </summary>
	public override void Execute()
	{
		controller.AddFolder(folderPath);
	}
}
