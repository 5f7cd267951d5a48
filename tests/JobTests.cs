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
}
