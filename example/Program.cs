/*
 * Demo run: records and prints the install version, shows a pling built in code and steps frames
 * until its game object is gone, then clicks a key collect balloon and follows the feedback
 * popup's button to the shop page.
 */
using System;
using IXBERO.Core;
using SuperManager;
using UnityEngine;

// As the scene data sets it up.
public class KeyCollectBalloon : CIGKeyCollectBalloon { public KeyCollectBalloon(CIGDiamondPack diamondPack) { _diamondPack = diamondPack; } }

public class Program
{
	public static Pling CreatePling()
	{
		GameObject go = new GameObject();
		Pling pling = go.AddComponent<Pling>();
		pling.Sprite = go.AddComponent<UISprite>();
		pling.Value = go.AddComponent<UILabel>();
		GameObject fade = new GameObject();
		fade.AddComponent<TweenAlpha>();
		// Listing the fade's transform under the pling's lets GetComponentsInChildren on the pling
		// find the TweenAlpha, as the tests do.
		fade.transform.SetParent(go.transform);
		return pling;
	}

	public static void Main()
	{
		InstallVersion.Initialise(true);
		Console.WriteLine("Stored: " + InstallVersion.InstallVersionName + " " + InstallVersion.InstallBuild);

		Pling pling = CreatePling();
		pling.Show("diamond", "+5", new Vector3(), 0.5f);
		// The game object reads false once destroyed, which ends the loop; each RunFrame advances
		// every running coroutine by one step of 0.1 s.
		while (pling.gameObject)
		{
			Console.WriteLine("Pling at " + pling.transform.position.y);
			MonoBehaviour.RunFrame(0.1f);
		}

		KeyCollectBalloon balloon = new KeyCollectBalloon(new CIGDiamondPack { CanPurchase = true }) { feedbackManager = new CIGFeedbackManager() };
		Console.WriteLine("Balloon available: " + balloon.IsAvailable);
		balloon.OnIconClicked(new CIGFeedbackManager.VehicleWithMission { Mission = new CIGMission { SpriteName = "key" } });
		// No popup was open, so the feedback popup requested by the click opened at once and is
		// the first entry.
		FeedbackPopupState feedback = (FeedbackPopupState)PopupManager.Instance.openPopups[0];
		Console.WriteLine("Feedback popup: " + feedback.spriteName + " " + feedback.textKey);
		feedback.OnButtonPressed();
		Console.WriteLine("Shop page: " + ((ShopPopupState)PopupManager.Instance.openPopups[0]).page);
	}
}
