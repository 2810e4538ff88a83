/// <summary>
/// Popup request.
/// </summary>
public struct PopupRequest
{
	public State requestedState;
	public PopupManager.PopupOpened callback;

	/// <summary>
	/// Bundles a requested State with a PopupManager.PopupOpened callback, storing both exactly as
	/// given.
	/// </summary>
	public PopupRequest( State requestedState, PopupManager.PopupOpened callback )
	{
		this.requestedState = requestedState;
		this.callback = callback;
	}
}
