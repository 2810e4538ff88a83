/*
 * xUnit tests for install-version recording, the pling's timed rise and removal, balloon
 * availability and popup ordering. They share static state: the Storage singleton keeps its values
 * across tests and restarts, and the popup test clears PopupManager.Instance before using it.
 */
using System.Collections.Generic;
using System.Reflection;
using IXBERO.Core;
using IXBERO.Storage;
using SuperManager;
using UnityEngine;
using Xunit;

public class Tests
{
	static void Restart()
	{
		// Resetting the private _initialised flag by reflection lets Initialise run again, as it
		// would on a fresh launch.
		typeof(InstallVersion).GetField("_initialised", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
	}

	static string Installed()
	{
		return InstallVersion.InstallVersionName + " " + InstallVersion.InstallBuild;
	}

	[Fact]
	public void InstallVersionIsRecordedOnce()
	{
		Assert.Equal("? -1", Installed());
		InstallVersion.Initialise(true);
		Assert.Equal("1.4.8 21224", Installed());
		Restart();
		InstallVersion.Initialise(false);
		Assert.Equal("1.4.8 21224", Installed());

		// Once the stored build is removed, the next start finds no record. The assertion expects
		// a following Initialise(true) to leave the unset values too, so only the first call after
		// a restart takes effect.
		Storage.Get(StorageLifecycle.Forever).GetDictionary(InstallVersion.StorageKey).Remove(InstallVersion.InstallBuildKey);
		Restart();
		InstallVersion.Initialise(false);
		InstallVersion.Initialise(true);
		Assert.Equal("? -1", Installed());
	}

	[Fact]
	public void PlingRisesAndFadesThenGoes()
	{
		Pling pling = Program.CreatePling();
		TweenAlpha fade = pling.GetComponentsInChildren<TweenAlpha>()[0];
		// With a 1 s duration, the assertions expect y to be 50 after 0.5 s, 100 with the object
		// still alive after 1.1 s, and the object destroyed one frame later.
		pling.Show("diamond", "+5", new Vector3(), 1f);
		Assert.Equal("diamond +5", pling.Sprite.spriteName + " " + pling.Value.text);
		Assert.True(fade.playing && fade.duration == 1f);
		MonoBehaviour.RunFrame(0.5f);
		Assert.Equal(50f, pling.transform.position.y);
		MonoBehaviour.RunFrame(0.6f);
		Assert.True(pling.gameObject && pling.transform.position.y == 100f);
		MonoBehaviour.RunFrame(0.1f);
		Assert.False(pling.gameObject);

		pling = Program.CreatePling();
		// A zero duration removes the pling within Show, before any frame runs.
		pling.Show("diamond", "+5", new Vector3(), 0f);
		Assert.False(pling.gameObject);
	}

	[Fact]
	public void BalloonIsOfferedWhenThePackCanBeBought()
	{
		// Availability needs both a purchasable pack and a feedback manager, and this balloon has
		// neither.
		Assert.False(new KeyCollectBalloon(null).IsAvailable);
		CIGDiamondPack pack = new CIGDiamondPack();
		KeyCollectBalloon balloon = new KeyCollectBalloon(pack) { feedbackManager = new CIGFeedbackManager() };
		Assert.False(balloon.IsAvailable);
		pack.CanPurchase = true;
		Assert.True(balloon.IsAvailable);
	}

	[Fact]
	public void ClickingTheBalloonLeadsToTheDiamondPacksOnceTheOpenPopupCloses()
	{
		List<State> open = PopupManager.Instance.openPopups;
		PopupManager.Instance.CloseRecursive(true);
		PopupManager.Instance.RequestFirstPopup<ShopPopupState>((state) => { });
		PopupManager.Instance.RequestFirstPopup<ShopPopupState>((state) => { });
		KeyCollectBalloon balloon = new KeyCollectBalloon(null) { feedbackManager = new CIGFeedbackManager() };
		// The first shop request opened at once and the second waits at the front of the queue.
		// The click's feedback request goes in ahead of it, so closing the open popup shows the
		// feedback popup, not the second shop.
		balloon.OnIconClicked(new CIGFeedbackManager.VehicleWithMission { Mission = new CIGMission { SpriteName = "key" } });
		Assert.IsType<ShopPopupState>(Assert.Single(open));

		PopupManager.Instance.CloseRecursive(false);
		FeedbackPopupState feedback = (FeedbackPopupState)Assert.Single(open);
		Assert.Equal("key key_exchange_description", feedback.spriteName + " " + feedback.textKey);
		feedback.OnButtonPressed();
		// The button's action leaves a single shop popup open, set to the diamond packs page.
		Assert.Equal("diamond_packs", ((ShopPopupState)Assert.Single(open)).page);
	}
}
