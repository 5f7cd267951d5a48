/*
 * xUnit tests that build a new EditorScene and check the game scripts through what the stubs
 * print, which the constructor captures in a StringWriter. Scripts and stubs keep state in static
 * fields, so before every test the constructor resets the player, game state, pop-up and ad
 * counters, the AdMob instance, each SDK's fill, the Unity Ads result, the active scene and the
 * clock. Take returns and clears the captured text, so a check sees only what one step printed,
 * while output.ToString() sees everything since the constructor. The Chartboost and AdMob stubs
 * decide readiness when they cache or load, but Unity Ads reads its fill at each check, so fill
 * changes must be ordered with this in mind.
 */
using System;
using System.IO;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: the tests of this one class run one at a time, each on a new scene.
public class GameTests
{
	StringWriter output = new StringWriter ();

	public GameTests ()
	{
		Console.SetOut (output);
		PlayerRManager.player = new PlayerR ();
		GameR.SetGameState (GameState.NORMAL);
		PopUp.showCount = 0;
		Ads.showAdsCount = 0;
		AdmobAdsI.bShowAdmobIng = false;
		// A new instance drops the loaded state, fill and event subscriptions left by the previous
		// test's scene.
		RewardBasedVideoAd.Instance = new RewardBasedVideoAd ();
		Advertisement.fill = true;
		Advertisement.result = ShowResult.Finished;
		Chartboost.fill = true;
		// Build index 0 is the out-of-play case. Tests that need play load index 1.
		SceneManager.LoadScene (0);
		Time.time = 1;
	}

	// What was printed since the last call.
	string Take ()
	{
		string text = output.ToString ();
		// Clearing the builder empties what output has collected, so the next read starts fresh.
		output.GetStringBuilder ().Clear ();
		return text;
	}

	[Fact]
	public void FreeCoinsAreAddedWithAMessage ()
	{
		new EditorScene ();

		Ads.ads.ShowRewordAds ();

		// Starting from a new PlayerR with 0 coins, one reward is expected to leave exactly 5000.
		// Outside play, the store label is expected to show the new value.
		Assert.Equal (5000, PlayerRManager.player.coins);
		Assert.Contains ("[MessageText] 获得 5000 金币.", output.ToString ());
		Assert.Contains ("[StoreCoins] 5000", output.ToString ());
	}

	[Fact]
	public void NewPlayerGiftIsClaimedOnceFromTheMenu ()
	{
		EditorScene scene = new EditorScene ();
		NewPGiftUI gift = NewPGiftUI.newpGiftUIScript;
		PropRManager props = GameR.propManager;
		// Sets both selections to 1, so the checks below can show that claiming the gift resets
		// them to 0.
		props.setCurSelectedGrenade (1);
		props.setCurSelectedGlove (1);
		// Counts taken before the claim, so the assertions check increments: grenades +10, gloves
		// +5, medical and decoys +10.
		int grenades = props.getGrenade (0).count, gloves = props.getGlove (0).count;
		int medical = props.getMedical ().count, decoys = props.getDecoy ().count;
		// A state other than NORMAL, used to check that the state showing the gift found is
		// restored when it closes.
		GameR.SetGameState (GameState.POPUP);

		gift.ShowNewPGiftUI (true);
		Assert.True (gift.newpGiftUI.activeSelf);
		Assert.Equal (GameState.NEWPGIFT, GameR.gameState);
		scene.getButton.SendMessage ("OnClick");
		scene.Frame (2);

		Assert.True (GameR.weaponManager.GetWeapon (9).bActive);
		Assert.Equal (9, GameR.weaponManager.equipedGun);
		Assert.Equal (9, PlayerRManager.player.curSelectedGun);
		Assert.Equal (5000, PlayerRManager.player.coins);
		Assert.Equal (grenades + 10, props.getGrenade (0).count);
		Assert.Equal (gloves + 5, props.getGlove (0).count);
		Assert.Equal ((0, 0), (props.curSelectedGrenade, props.curSelectedGlove));
		Assert.Equal (medical + 10, props.getMedical ().count);
		Assert.Equal (decoys + 10, props.getDecoy ().count);
		Assert.Contains ("[MessageText] 获得礼物成功", output.ToString ());
		Assert.Contains ("[MenuCoins] 5000", output.ToString ());
		Assert.False (gift.newpGiftUI.activeSelf);
		// The state is back to POPUP, the value from before the gift was shown.
		Assert.Equal (GameState.POPUP, GameR.gameState);
		Assert.False (gift.libaoObj.activeSelf);
		// A second request after claiming leaves the window hidden, so the gift can be claimed
		// only once.
		gift.ShowNewPGiftUI (true);
		Assert.False (gift.newpGiftUI.activeSelf);
	}

	[Fact]
	public void NewPlayerGiftClaimedInPlayRefreshesTheHudAndSwitchesToTheGun ()
	{
		EditorScene scene = new EditorScene ();
		// In play, the gift is expected to update the HUD instead of the menu and to switch the
		// current weapon to 9, here from 0.
		SceneManager.LoadScene (1);
		GameR.weaponManager.SwitchWeapon (0);

		NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI (true);
		scene.getButton.SendMessage ("OnClick");

		Assert.Equal (9, GameR.weaponManager.curWeapon);
		Assert.Contains ("[HudCoins] 5000", output.ToString ());
		Assert.DoesNotContain ("[MenuCoins]", output.ToString ());
	}

	[Fact]
	public void CoinsRefreshTheHudInPlay ()
	{
		new EditorScene ();
		SceneManager.LoadScene (1);
		// Drops the scene's start-up output, so only the reward's lines are checked.
		Take ();

		Ads.ads.ShowRewordAdsAdmob ();

		string shown = Take ();
		Assert.Contains ("[HudCoins] 5000", shown);
		Assert.DoesNotContain ("[StoreCoins]", shown);
	}

	[Fact]
	public void AdmobRewardedVideoPaysAndLoadsTheNext ()
	{
		new EditorScene ();
		AdmobAdsI admob = AdmobAdsI.admobAds;

		// The banner is loaded during scene start-up with AdsIds.admobBannerId.
		Assert.Contains ("[AdMob] banner loaded YOUR_ADMOB_BANNER_ID", Take ());
		Assert.True (admob.IsLoadedAdmobReward ());
		Assert.True (admob.ShowAdMobRewardVideo ());
		Assert.Equal (5000, PlayerRManager.player.coins);
		// The stub's Show clears the loaded flag, so a loaded video here means a new one was
		// requested after the reward.
		Assert.True (admob.rewardBasedVideo.IsLoaded ());
	}

	[Fact]
	public void UnityAdsPlayAndPayForAFinishedVideo ()
	{
		new EditorScene ();
		UnityAds unity = UnityAds.unityads;

		Assert.True (unity.isReadyUnityAds ());
		// ShowAds plays the placement named video.
		Assert.True (unity.ShowAds ());
		Assert.Contains ("[Unity Ads] video played", Take ());
		Assert.True (unity.ShowRewordAds ());
		Assert.Equal (5000, PlayerRManager.player.coins);
	}

	[Fact]
	public void UnityVideoSkippedOrFailedPaysNothing ()
	{
		new EditorScene ();

		// Neither a skipped nor a failed video is expected to pay. Each is logged through Debug
		// with its own prefix.
		Advertisement.result = ShowResult.Skipped;
		UnityAds.unityads.ShowRewordAds ();
		Advertisement.result = ShowResult.Failed;
		UnityAds.unityads.ShowRewordAds ();

		Assert.Equal (0, PlayerRManager.player.coins);
		Assert.Contains ("Warning: Video was skipped.", output.ToString ());
		Assert.Contains ("Error: Video failed to show.", output.ToString ());
	}

	[Fact]
	public void RewardAdsAreAskedOfUnityThenChartboostThenAdmob ()
	{
		// Chartboost's fill is removed before the scene's Start caches, so Chartboost has nothing.
		// Unity and AdMob are emptied after start-up, but AdMob keeps the video it had already
		// loaded.
		Chartboost.fill = false;
		new EditorScene ();
		Advertisement.fill = false;
		RewardBasedVideoAd.Instance.fill = false;
		Take ();

		Assert.True (Ads.ads.HasRewardAds ());
		// The log lines show the checks went to Unity, then Chartboost, then AdMob.
		Assert.Matches ("isReadyUnityAds\\s+isLoadedChartboostReward\\s+IsLoadedAdmobReward", Take ());
		// Showing the only video leads to a reload with no fill, so no reward ad remains.
		AdmobAdsI.admobAds.ShowAdMobRewardVideo ();
		Assert.False (Ads.ads.HasRewardAds ());
	}

	[Fact]
	public void FullScreenAdsFollowTheOrderAndContinueOnce ()
	{
		new EditorScene ();
		int runs = 0;
		Action next = () => runs++;
		Take ();

		// The first call is expected to show the Chartboost interstitial, and the next two to play
		// a Unity video. The last two play nothing. The callback runs once per call, five times in
		// all, whether or not an ad played.
		Ads.ads.yuanlaideshowFullScreenAds (next);
		Assert.Contains ("[Chartboost] interstitial shown", Take ());
		Ads.ads.showUnityFirst (next);
		Assert.Contains ("[Unity Ads] video played", Take ());
		Ads.ads.showAdMobInterstitialFirst (next);
		Assert.Contains ("[Unity Ads] video played", Take ());
		Ads.ads.showAdMobInterstitialOnly (next);
		Ads.ads.showFullScreenAds (next);
		Assert.DoesNotContain ("played", Take ());
		Assert.Equal (5, runs);
	}

	[Fact]
	public void FullScreenAdsFallThroughANetworkWithoutFill ()
	{
		new EditorScene ();
		int runs = 0;
		Take ();

		// With no Unity fill, showUnityFirst falls through to Chartboost. With fill back,
		// showChartboostFirst falls through to Unity, because the stub cleared the interstitial
		// when the first call showed it.
		Advertisement.fill = false;
		Ads.ads.showUnityFirst (() => runs++);
		Assert.Contains ("[Chartboost] interstitial shown", Take ());
		Advertisement.fill = true;
		Ads.ads.showChartboostFirst (() => runs++);
		Assert.Contains ("[Unity Ads] video played", Take ());
		Assert.Equal (2, runs);
	}

	[Fact]
	public void AdmobBannerShowsAndHidesAndTheHandOffRunsOnce ()
	{
		new EditorScene ();
		int runs = 0;
		Take ();

		AdmobAdsI.admobAds.displayAdmobBanner ();
		Ads.ads.hideBanner ();
		Assert.Matches ("banner shown\\s+\\[AdMob\\] banner hidden", Take ());
		// With bShowAdmobIng set, two opened events are expected to run the callback given to
		// InitEvent only once.
		AdmobAdsI.bShowAdmobIng = true;
		AdmobAdsI.admobAds.InitEvent (() => runs++);
		AdmobAdsI.admobAds.HandleOnAdOpened (null, EventArgs.Empty);
		AdmobAdsI.admobAds.HandleOnAdOpened (null, EventArgs.Empty);
		Assert.Equal (1, runs);
	}

	[Fact]
	public void StatsPanelShowsTheRecordAndOnlyUpgradeButtonsOpenTheUpgrade ()
	{
		EditorScene scene = new EditorScene ();
		PlayerR player = PlayerRManager.player;
		(player.CWin, player.CLost, player.CKills, player.CHeadShots, player.EKills, player.level) = (3, 2, 40, 7, 12, 5);
		player.levelUpgrade = 0.5f;
		GameR.modeManager.zombieModeLevel = 4;
		AttributeUI attribute = AttributeUI.attributeUIScript;
		GameObject upgrade = UpgradeUI.upgradeUIScript.upgradeObj;

		attribute.ShowAttribute (true);
		// Letters a to d become 3, 2, 40 and 7. The best result uses EKills 12, the zombie line
		// uses the mode level 4, the level label shows the player level 5, and the slider shows
		// levelUpgrade 0.5.
		Assert.Equal ("胜利:3  失败:2  击杀:40  爆头:7", attribute.cmode.text);
		Assert.Equal ("最佳成绩:12", attribute.emode.text);
		Assert.Equal ("等级:4", attribute.zmode.text);
		Assert.Equal ("5", attribute.level.text);
		Assert.Equal (0.5f, attribute.defense.value);
		// Hidden first, so the checks show that the back button leaves the panel hidden and the
		// upgrade button shows it.
		upgrade.SetActive (false);
		scene.backButton.SendMessage ("OnClick");
		Assert.False (upgrade.activeSelf);
		scene.upgradeButton.SendMessage ("OnClick");
		Assert.True (upgrade.activeSelf);
		attribute.ShowAttribute (false);
		Assert.False (attribute.attributeObj.activeSelf);
	}

	[Fact]
	public void PopUpOpensStorePagesAndCloses ()
	{
		EditorScene scene = new EditorScene ();
		GameObject popUp = PopUp.popUpScript.popUpObj;

		PopUp.popUpScript.yuanlaideShowPopUp (true);
		Assert.True (popUp.activeSelf);
		scene.game1Button.SendMessage ("OnClick");
		scene.game2Button.SendMessage ("OnClick");
		scene.popUpCloseButton.SendMessage ("OnClick");

		// Each game button is expected to open a different market page, chosen by package name.
		Assert.Contains ("[url] market://details?id=com.mountain.sniper.shooting.strike.war", output.ToString ());
		Assert.Contains ("[url] market://details?id=com.counter.terrorist.sniper.hunter.doing", output.ToString ());
		Assert.False (popUp.activeSelf);
	}

	[Fact]
	public void PopUpOpensThreeTimesRestoresTheStateAndIgnoresTapsOutsideIt ()
	{
		EditorScene scene = new EditorScene ();
		// Whatever state was set before opening is expected back after each close.
		GameR.SetGameState (GameState.NEWPGIFT);
		Take ();

		// Four requests are made, but the window is expected to show only three times.
		for (int i = 0; i < 4; i++) {
			PopUp.popUpScript.yuanlaideShowPopUp (true);
			scene.popUpCloseButton.SendMessage ("OnClick");
			Assert.Equal (GameState.NEWPGIFT, GameR.gameState);
		}
		// A game button tapped while the pop-up is closed is expected to open no page.
		scene.game1Button.SendMessage ("OnClick");

		string shown = Take ();
		Assert.Equal (3, shown.Split ("[PopUpWindow] shown").Length - 1);
		Assert.DoesNotContain ("[url]", shown);
	}

	[Fact]
	public void CombatEffectsPlayAndSpawn ()
	{
		EditorScene scene = new EditorScene ();
		// Zombie mode is expected to make the blood green.
		GameR.modeManager.curMode = GameMode.ZombieMode;
		Take ();

		scene.effects.PlayFireEffect (scene.firePoint);
		scene.effects.PlayHitWallEffect2 (new Vector3 (1, 0, 5));
		// Two explosions in a row both spawn. The next test shows that wall hits and blood are
		// limited in rate.
		scene.effects.PlayZombieDieExplosion2 (new Vector3 (2, 0, 6));
		scene.effects.PlayZombieDieExplosion2 (new Vector3 (2, 0, 6));
		scene.effects.PlayBloodOutEffect2 (new Vector3 (2, 1, 6));

		string shown = Take ();
		// The fire effect is expected at the fire point (0, 1, 2), not at its own position.
		Assert.Contains ("[effect] FireEffect plays at (0, 1, 2)", shown);
		Assert.Contains ("[spawn] HitWallEffect(Clone) at (1, 0, 5)", shown);
		Assert.Equal (2, shown.Split ("[spawn] ZombieDieExplosion(Clone)").Length - 1);
		Assert.Contains ("[spawn] BloodGreen(Clone) at (2, 1, 6)", shown);
	}

	[Fact]
	public void WallSparksAndBloodComeAtMostEveryFifthOfASecondAndBloodIsRedOutsideZombieMode ()
	{
		EditorScene scene = new EditorScene ();
		GameR.modeManager.curMode = GameMode.ZombieMode;
		Take ();

		// Hits come at 1, 1.1 and 1.3 s. The hit at 1.1 falls within 0.2 s of 1 and is dropped,
		// while 1.3 passes, so there are two wall spawns and two blood spawns. The mode becomes
		// classic after the first pass, so the blood at 1 is green and the blood at 1.3 is red.
		foreach (float time in new [] { 1f, 1.1f, 1.3f }) {
			Time.time = time;
			scene.effects.PlayHitWallEffect2 (new Vector3 (1, 0, 5));
			scene.effects.PlayBloodOutEffect2 (new Vector3 (2, 1, 6));
			GameR.modeManager.curMode = GameMode.ClassicMode;
		}

		string shown = Take ();
		Assert.Equal (2, shown.Split ("[spawn] HitWallEffect(Clone)").Length - 1);
		Assert.Equal (1, shown.Split ("[spawn] BloodGreen(Clone)").Length - 1);
		Assert.Equal (1, shown.Split ("[spawn] BloodRed(Clone)").Length - 1);
	}

	[Fact]
	public void BulletImpactSpawnsTheLayersEffectAndSound ()
	{
		EditorScene scene = new EditorScene ();
		Take ();

		// Layer 28 is expected to give the metal effect and sound at the hit point, at full volume
		// with weapon 0.
		scene.weaponEffects.ImpactEffects (EditorScene.Hit (28));

		string shown = Take ();
		Assert.Contains ("[spawn] MetalEffect(Clone) at (1, 0, 5)", shown);
		Assert.Contains ("[sound] MetalImpact at (1, 0, 5), volume 1", shown);
	}

	[Fact]
	public void ImpactsFallBackToBrickTakeTheWeaponsVolumeAndSkipGangsters ()
	{
		EditorScene scene = new EditorScene ();
		Take ();

		scene.playerWeapons.currentWeapon = 1;
		// Layer 29 gives wood, and weapon 1 is expected to set volume 0.8.
		scene.weaponEffects.ImpactEffects (EditorScene.Hit (29));
		Assert.Matches ("WoodEffect.*\\s+.*WoodImpact.*volume 0.8", Take ());
		scene.playerWeapons.currentWeapon = 2;
		// Layer 3 is expected to fall back to the brick effect and default sound, and weapon 2,
		// the shotgun, to give volume 0.35.
		scene.weaponEffects.ImpactEffects (EditorScene.Hit (3));
		Assert.Matches ("BrickEffect.*\\s+.*DefaultImpact.*volume 0.35", Take ());
		// A GangsterHead tag, even on the metal layer, is expected to spawn and play nothing.
		scene.weaponEffects.ImpactEffects (EditorScene.Hit (28, "GangsterHead"));
		Assert.DoesNotContain ("[", Take ());
	}
}
