/// <summary>
/// Common base for every popup state that PopupManager queues and opens.
/// </summary>
public abstract class State
{
}
