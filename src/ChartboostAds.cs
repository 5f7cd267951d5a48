/*
 * Wraps Chartboost's interstitial and rewarded-video calls for the default location. On Start it
 * registers itself in a static field and caches both ad kinds. Each check that finds no ad
 * requests another cache, so a later check can succeed.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostAds : MonoBehaviour
{
	public static ChartboostAds chartboostAds;

	void Start ()
	{
		chartboostAds = this;
		loadChartboost ();
		Chartboost.cacheRewardedVideo (CBLocation.Default);
	}

	public bool isLoadedChartboostReward ()
	{
		LogsLc.Log ("isLoadedChartboostReward");
		if (Chartboost.hasRewardedVideo (CBLocation.Default))
			return true;
		// A miss starts a new cache but still returns false for this call.
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		return false;
	}

	public bool showChartboost ()
	{
		// The time is recorded on every attempt, whether or not an ad is shown.
		AdsFromResume.preTime = Time.time;
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			AdsFromResume.bShowAdsFromResume = false;
			Chartboost.showInterstitial (CBLocation.Default);
			return true;
		}
		loadChartboost ();
		return false;
	}

	public void loadChartboost ()
	{
		Chartboost.cacheInterstitial (CBLocation.Default);
	}
}
