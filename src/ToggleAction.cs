internal sealed class ToggleAction : ActionBase
{
	protected bool enabled;

	/// <summary>
	/// Stores the flag for later use; the constructor performs no action itself.
	/// </summary>
	public ToggleAction(ImportController owner, bool value)
		: base(owner)
	{
		enabled = value;
	}

	/// <summary>
	/// Turns the log file on or off with the stored flag.
	/// </summary>
	public override void Execute()
	{
		controller.ConfigureLogging(enabled);
	}
}
