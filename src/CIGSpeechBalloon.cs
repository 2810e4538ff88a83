/*
 * Base speech balloon: available whenever a feedback manager is set, and its click does nothing
 * unless a subclass overrides it.
 */
using SuperManager;

[System.Serializable]
public class CIGSpeechBalloon
{
	public CIGFeedbackManager feedbackManager;

	public virtual bool IsAvailable
	{
		get
		{
			return feedbackManager != null;
		}
	}

	public virtual void OnIconClicked(CIGFeedbackManager.VehicleWithMission vehicleWithMission)
	{
	}
}
