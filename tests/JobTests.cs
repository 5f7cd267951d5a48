using System;
using System.IO;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: the tests of this one class run one at a time, each on a new scene.
public class JobTests
{
	StringWriter output = new StringWriter ();

	public JobTests ()
	{
		Console.SetOut (output);
		PlayerRManager.player = new PlayerR ();
		GameR.SetGameState (GameState.NORMAL);
		PopUp.showCount = 0;
		Ads.showAdsCount = 0;
		RewardBasedVideoAd.Instance = new RewardBasedVideoAd ();
		Advertisement.fill = true;
		Advertisement.result = ShowResult.Finished;
		Chartboost.fill = true;
		SceneManager.LoadScene (0);
		Time.time = 1;
	}

	[Fact]
	public void FreeCoinsAreAddedWithAMessage ()
	{
		new EditorScene ();

		Ads.ads.ShowRewordAds ();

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
		props.setCurSelectedGrenade (1);
		props.setCurSelectedGlove (1);
		int grenades = props.getGrenade (0).count, gloves = props.getGlove (0).count;
		int medical = props.getMedical ().count, decoys = props.getDecoy ().count;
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
		Assert.Equal (GameState.POPUP, GameR.gameState);
		Assert.False (gift.libaoObj.activeSelf);
		gift.ShowNewPGiftUI (true);
		Assert.False (gift.newpGiftUI.activeSelf);
	}

	[Fact]
	public void NewPlayerGiftClaimedInPlayRefreshesTheHudAndSwitchesToTheGun ()
	{
		EditorScene scene = new EditorScene ();
		SceneManager.LoadScene (1);
		GameR.weaponManager.SwitchWeapon (0);

		NewPGiftUI.newpGiftUIScript.ShowNewPGiftUI (true);
		scene.getButton.SendMessage ("OnClick");

		Assert.Equal (9, GameR.weaponManager.curWeapon);
		Assert.Contains ("[HudCoins] 5000", output.ToString ());
		Assert.DoesNotContain ("[MenuCoins]", output.ToString ());
	}
}
