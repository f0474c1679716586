internal sealed class FileAction : ActionBase
{
	protected string filePath = string.Empty;

	public FileAction(ImportController owner, string path)
		: base(owner)
	{
		filePath = path;
	}

	/// <summary>
	/// Passes the stored path to AddFolder despite the class name; an empty path is forwarded
	/// unchanged.
	/// </summary>
	public override void Execute()
	{
		controller.AddFolder(filePath);
	}
}
