internal sealed class BrowseFolderAction : ActionBase
{
	/// <summary>
	/// Takes no parameters; Execute runs the destination folder browse.
	/// </summary>
	public BrowseFolderAction(ImportController owner)
		: base(owner)
	{
	}

	public override void Execute()
	{
		controller.BrowseFolder();
	}
}
