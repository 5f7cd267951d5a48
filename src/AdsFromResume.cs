/*
 * Shared static state: ChartboostAds stores the time of each show attempt in preTime and clears
 * bShowAdsFromResume when it shows an interstitial.
 */
using UnityEngine;

public class AdsFromResume : MonoBehaviour
{
	public static float preTime;
	public static bool bShowAdsFromResume;
}
