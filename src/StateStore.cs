/// <summary>
/// Held by MainForm, which only constructs it; nothing reads or keeps state through it yet.
/// </summary>
internal sealed class StateStore
{
}
