internal sealed class RefreshAction : ActionBase
{
	/// <summary>
	/// Takes no parameters; Execute reruns the folder browse.
	/// </summary>
	public RefreshAction(ImportController owner)
		: base(owner)
	{
	}

	public override void Execute()
	{
		controller.BrowseFolder();
	}
}
