internal sealed class AddFileAction : ActionBase
{
	protected string filePath = string.Empty;

	/// <summary>
	/// Holds the path only; Execute consumes it.
	/// </summary>
	public AddFileAction(ImportController owner, string path)
		: base(owner)
	{
		filePath = path;
	}

	/// <summary>
	/// Adds the stored path to the list as one PST file.
	/// </summary>
	public override void Execute()
	{
		controller.AddFile(filePath);
	}
}
