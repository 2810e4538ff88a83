/*
 * Mission data and a feedback manager that puts a feedback popup ahead of all waiting popup
 * requests.
 */
namespace SuperManager
{
	public class CIGMission
	{
		public string SpriteName;
	}

	public class CIGFeedbackManager
	{
		public class VehicleWithMission
		{
			public CIGMission Mission;
		}

		public void showFeedbackPopup(string spriteName, string textKey, System.Action action)
		{
			// The sprite, text key and action reach the popup only when this callback runs, which
			// waits until no popup is open.
			PopupManager.Instance.RequestFirstPopup<FeedbackPopupState>((state) =>
			{
				FeedbackPopupState popup = (FeedbackPopupState)state;
				popup.spriteName = spriteName;
				popup.textKey = textKey;
				popup.action = action;
			});
		}
	}
}
