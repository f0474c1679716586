/// <summary>
/// Base for commands that run one step against a shared ImportController.
/// </summary>
internal abstract class ActionBase
{
	protected ImportController controller;

	public abstract void Execute();

	public ActionBase(ImportController owner)
	{
		controller = owner;
	}
}
