/// <summary>
/// Feedback popup data; pressing its button runs the action stored when the popup opened.
/// </summary>
public class FeedbackPopupState : State
{
	public string spriteName;
	public string textKey;
	public System.Action action;

	public void OnButtonPressed()
	{
		action();
	}
}
