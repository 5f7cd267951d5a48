/*
 * Wraps the Unity Ads SDK: Start initializes it with AdsIds.unityId, and the public methods check
 * and show the plain "video" or the "rewardedVideo" placement, clearing
 * AdsFromResume.bShowAdsFromResume before each show.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAds : MonoBehaviour
{

	private string zoneId = "video";

	private bool enableTestMode;

	public static UnityAds unityads;

	private void Start()
	{
		// Any exception from initialization is swallowed; unityads is assigned first, so the
		// singleton exists even then.
		try
		{
			unityads = this;
			string gameId = AdsIds.unityId;
			Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", gameId, enableTestMode ? "enabled" : "disabled"));
			Advertisement.Initialize(gameId, enableTestMode);
		}
		catch (Exception)
		{
		}
	}

	private void Update()
	{
	}

	public bool ShowAds()
	{
		// Each call rewrites the shared zoneId, so it holds whichever placement was used last.
		zoneId = "video";
		if (Advertisement.IsReady(zoneId))
		{
			AdsFromResume.bShowAdsFromResume = false;
			Advertisement.Show(zoneId);
			return true;
		}
		return false;
	}

	public bool ShowRewordAds()
	{
		LogsLc.Log("ShowRewordAds Unity");
		zoneId = "rewardedVideo";
		if (Advertisement.IsReady(zoneId))
		{
			AdsFromResume.bShowAdsFromResume = false;
			ShowOptions showOptions = new ShowOptions();
			showOptions.resultCallback = HandleShowResult;
			Advertisement.Show(zoneId, showOptions);
			return true;
		}
		return false;
	}

	public bool isReadyUnityAds()
	{
		LogsLc.Log("isReadyUnityAds");
		zoneId = "rewardedVideo";
		return Advertisement.IsReady(zoneId);
	}

	/// <summary>
	/// Only a finished rewarded video grants 5000 coins; skipped or failed results are just logged.
	/// </summary>
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				GameInterface.gameInterface.AddCoins(5000);
				break;
			case ShowResult.Skipped:
				Debug.LogWarning("Video was skipped.");
				break;
			case ShowResult.Failed:
				Debug.LogError("Video failed to show.");
				break;
		}
	}

}
