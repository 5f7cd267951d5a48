/*
 * Routes reward and full-screen ad requests across the AdMob, Chartboost and Unity Ads singletons,
 * reached through their static fields. The private showFullScreenAds overload picks a first
 * network from a number. Each show helper tries that network, then tries the other two in a random
 * order, and tells another network to load when the first succeeds. Public wrappers stamp preTime
 * with Time.time.
 */
using System;
using UnityEngine;

public class Ads : AdsFromResume
{

	public static bool bFirst = true;

	public static bool HasPlayedGame;

	public static bool LoadingAdsShowed;

	public static Ads ads;

	public static int showAdsCount;

	private static int show3Ads = -1;

	/// <summary>
	/// Publishes this instance through the static ads field, so code reaching Ads.ads before Start
	/// runs finds it unset.
	/// </summary>
	private void Start()
	{
		ads = this;
	}

	/// <summary>
	/// Returns true as soon as one network reports a ready rewarded ad, checking Unity, then
	/// Chartboost, then AdMob.
	/// </summary>
	public bool HasRewardAds()
	{
		if (UnityAds.unityads.isReadyUnityAds())
		{
			return true;
		}
		if (ChartboostAds.chartboostAds.isLoadedChartboostReward())
		{
			return true;
		}
		if (AdmobAdsI.admobAds.IsLoadedAdmobReward())
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Grants 5000 coins straight away; rd is never read, so every reward entry point gives the
	/// same result.
	/// </summary>
	public void ShowRewordAds(int rd)
	{
		GameInterface.gameInterface.AddCoins(5000);
	}

	public void ShowRewordAds()
	{
		preTime = Time.time;
		ShowRewordAds(UnityEngine.Random.Range(0, 3));
	}

	public void ShowRewordAdsChartboost()
	{
		preTime = Time.time;
		ShowRewordAds(2);
	}

	public void ShowRewordAdsUnity()
	{
		preTime = Time.time;
		ShowRewordAds(0);
	}

	public void ShowRewordAdsAdmob()
	{
		preTime = Time.time;
		ShowRewordAds(1);
	}

	/// <summary>
	/// Shows nothing: runs action at once, and does nothing when it is null.
	/// </summary>
	public void showFullScreenAds(Action action)
	{
		if (action != null)
		{
			action();
		}
	}

	/// <summary>
	/// Maps rd to a first network: 0 or 1 Chartboost, 2 or 3 AdMob, 4 Unity, any other value AdMob.
	/// </summary>
	private void showFullScreenAds(int rd, Action action)
	{
		preTime = Time.time;
		switch (rd)
		{
			case 0:
			case 1:
				LogsLc.Log("showFullScreenAds Chartboost");
				showChartboost(action);
				break;
			case 2:
			case 3:
				LogsLc.Log("showFullScreenAds admob");
				showAdMobInterstitial(action);
				break;
			case 4:
				LogsLc.Log("showFullScreenAds unity");
				showUnityAds(action);
				break;
			default:
				showAdMobInterstitial(action);
				break;
		}
	}

	/// <summary>
	/// If AdMob cannot show, a coin flip picks Chartboost or Unity to try next, with the other as
	/// the last try; on success Chartboost is told to load.
	/// </summary>
	private void showAdMobInterstitial(Action action)
	{
		preTime = Time.time;
		if (!AdmobAdsI.admobAds.showAdMobInterstitial(action))
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!ChartboostAds.chartboostAds.showChartboost())
				{
					UnityAds.unityads.ShowAds();
				}
			}
			else if (!UnityAds.unityads.ShowAds())
			{
				ChartboostAds.chartboostAds.showChartboost();
			}
		}
		else
		{
			ChartboostAds.chartboostAds.loadChartboost();
		}
	}

	private void showChartboost(Action action)
	{
		preTime = Time.time;
		if (!ChartboostAds.chartboostAds.showChartboost())
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!AdmobAdsI.admobAds.showAdMobInterstitial(action))
				{
					UnityAds.unityads.ShowAds();
				}
			}
			else if (!UnityAds.unityads.ShowAds())
			{
				AdmobAdsI.admobAds.showAdMobInterstitial(action);
			}
		}
		else
		{
			AdmobAdsI.admobAds.loadAdmob();
		}
	}

	private void showUnityAds(Action action)
	{
		preTime = Time.time;
		if (!UnityAds.unityads.ShowAds())
		{
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				if (!AdmobAdsI.admobAds.showAdMobInterstitial(action))
				{
					ChartboostAds.chartboostAds.showChartboost();
				}
			}
			else if (!ChartboostAds.chartboostAds.showChartboost())
			{
				AdmobAdsI.admobAds.showAdMobInterstitial(action);
			}
		}
		else
		{
			AdmobAdsI.admobAds.loadAdmob();
		}
	}

	public void showAdMobInterstitialOnly(Action action)
	{
		preTime = Time.time;
		AdmobAdsI.admobAds.showAdMobInterstitial(action);
		// The action runs here only when no AdMob interstitial is marked as showing.
		if (!AdmobAdsI.bShowAdmobIng && action != null)
		{
			action();
		}
	}

	public void showAdMobInterstitialFirst(Action action)
	{
		preTime = Time.time;
		showFullScreenAds(2, action);

		if (!AdmobAdsI.bShowAdmobIng && action != null)
		{
			action();
		}
	}

	public void showChartboostFirst(Action action)
	{
		preTime = Time.time;
		showFullScreenAds(0, action);
		if (!AdmobAdsI.bShowAdmobIng && action != null)
		{
			action();
		}
	}

	public void showUnityFirst(Action action)
	{
		preTime = Time.time;
		showFullScreenAds(4, action);
		if (!AdmobAdsI.bShowAdmobIng && action != null)
		{
			action();
		}
	}

	public void displayBanner()
	{
	}

	public void hideBanner()
	{
		AdmobAdsI.admobAds.hideAdmobBanner();
	}

	/// <summary>
	/// The first call (showAdsCount 0) forces rd 1, so Chartboost leads; later calls draw 0 to 4,
	/// giving Chartboost two chances in five, AdMob two in five and Unity one in five.
	/// </summary>
	public void yuanlaideshowFullScreenAds(Action action)
	{
		preTime = Time.time;
		int rd = UnityEngine.Random.Range(0, 5);
		if (showAdsCount == 0)
		{
			rd = 1;
		}
		showFullScreenAds(rd, action);
		showAdsCount++;
		if (!AdmobAdsI.bShowAdmobIng && action != null)
		{
			action();
		}
	}

}
