/*
 * Wraps Google Mobile Ads for a Unity game. init stores this instance in a static field, starts
 * the SDK, builds a bottom banner and requests a rewarded video. The rewarded video uses one
 * shared instance, and its rewarded and closed handlers request the next video. The interstitial
 * methods are virtual and empty here; the bShowAdmobIng flag, OnEventTrg and CheckTimeOut make
 * that callback run once, on ad open or after about two seconds.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;
using System.Collections;

public class AdmobAdsI : MonoBehaviour
{
	public static AdmobAdsI admobAds;
	public RewardBasedVideoAd rewardBasedVideo;
	public static BannerView _bannerView;

	public void init ()
	{
		// Any exception is swallowed, so a throw in an early step silently skips the later loads.
		try {

			admobAds = this;
			MobileAds.Initialize("YOUR_ADMOB_APP_ID");

			showBanner ();
			loadAdmob ();
			loadAdMobRewardVideo ();
		} catch(Exception) {
		}
	}

	public void showBanner ()
	{
		try {
			// _bannerView is static, so displayAdmobBanner and hideAdmobBanner act on the banner
			// created most recently.
			_bannerView = new BannerView(AdsIds.admobBannerId, AdSize.Banner, AdPosition.Bottom);
			AdRequest request = new AdRequest.Builder().Build();
			// Load the banner with the request.
			_bannerView.LoadAd(request);
		} catch(Exception) {
		}
	}

	public void displayAdmobBanner ()
	{
		if (_bannerView != null) {
			_bannerView.Show ();
		}
	}

	public void hideAdmobBanner ()
	{
		if (_bannerView != null) {
			_bannerView.Hide ();
		}
	}

	public bool IsLoadedAdmobReward ()
	{
		LogsLc.Log ("IsLoadedAdmobReward");
		if (rewardBasedVideo.IsLoaded ())
			return true;
		loadAdMobRewardVideo ();
		return false; 
	}

	public void loadAdMobRewardVideo ()
	{
		// Handlers are attached only on this first call, while the field is null, so later loads
		// never subscribe twice.
		if (rewardBasedVideo == null) {
			LogsLc.Log ("rewardBasedVideo null");
			rewardBasedVideo = RewardBasedVideoAd.Instance;
			this.rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
			this.rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
			AdRequest nextRequest = new AdRequest.Builder().Build();
			this.rewardBasedVideo.LoadAd (nextRequest, AdsIds.admobRewardId);
		} else if (!rewardBasedVideo.IsLoaded ()) {
			LogsLc.Log ("Load rewardBasedVideo");
			AdRequest nextRequest = new AdRequest.Builder().Build();
			this.rewardBasedVideo.LoadAd (nextRequest, AdsIds.admobRewardId);
		}
	}

	public void HandleRewardBasedVideoRewarded (object sender, EventArgs args)
	{
		LogsLc.Log ("HandleRewardBasedVideoRewarded");
		// Each completed reward grants 5000 coins.
		GameInterface.gameInterface.AddCoins(5000);
		loadAdMobRewardVideo ();
	}

	public void HandleRewardBasedVideoClosed (object sender, EventArgs args)
	{
		LogsLc.Log ("HandleRewardBasedVideoClosed");
		loadAdMobRewardVideo ();
	}

	public bool ShowAdMobRewardVideo ()
	{
		// The show time is recorded even when no video is ready.
		AdsFromResume.preTime = Time.time;
		LogsLc.Log ("load AdMobRewardVideo");
		if (rewardBasedVideo.IsLoaded ()) {
			LogsLc.Log ("AdMobRewardVideo show");
			AdsFromResume.bShowAdsFromResume = false;
			rewardBasedVideo.Show ();
			loadAdMobRewardVideo ();
			return true;
		} else {
			loadAdMobRewardVideo ();
			return false;
		}

	}


	public virtual void loadAdmob ()
	{
		
	}

	public virtual bool showAdMobInterstitial (Action action)
	{
		AdsFromResume.preTime = Time.time;
		return false;
	}

	protected Action OnEventTrg;

	public void InitEvent (Action action)
	{
		OnEventTrg = action;
	}

	public static bool bShowAdmobIng;

	/// <summary>
	/// Checks every 0.2 s and exits once the flag clears. If it is still set after 2 s (started at
	/// 10.0, fires near 12.0), it clears the flag and invokes OnEventTrg.
	/// </summary>
	protected IEnumerator CheckTimeOut ()
	{
		float startTime = Time.time;
		while (bShowAdmobIng) {
			if (Time.time - startTime >= 2) {
				if (bShowAdmobIng && OnEventTrg != null) {
					bShowAdmobIng = false;
					LogsLc.Log ("CheckTimeOut OnEventTrg");
					OnEventTrg ();
					Debug.Log ("CheckTimeOut OnEventTrg");
				}
				break;
			}

			yield return new WaitForSeconds (0.2f);
		}
	}

	public void HandleOnAdOpened (object sender, EventArgs args)
	{
		// The flag is cleared before the invoke, so this handler and CheckTimeOut together fire
		// OnEventTrg at most once.
		if (bShowAdmobIng && OnEventTrg != null) {
			bShowAdmobIng = false;
			LogsLc.Log ("HandleOnAdOpened OnEventTrg");
			OnEventTrg ();
			Debug.Log ("HandleOnAdOpened +OnEventTrg");
		}
	}

	public void HandleOnAdClosed (object sender, EventArgs args)
	{
		LogsLc.Log ("HandleOnAdClosed");
		loadAdmob ();
	}






	/// <summary>
	/// Does the same steps as init, but without the try/catch, so exceptions reach the caller.
	/// </summary>
	public void yuanlaideinit ()
	{
		admobAds = this;
		MobileAds.Initialize("YOUR_ADMOB_APP_ID");
		showBanner ();
		loadAdmob ();
		loadAdMobRewardVideo ();
	}

}
