// Stand-in for the Chartboost SDK (ChartboostSDK): a cache makes an ad ready, a show plays it.
using System;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ();
	}

	public static class Chartboost
	{
		// Only a test takes the fill away: caches then bring no ad.
		public static bool fill = true;
		static bool interstitial, rewardedVideo;

		public static void cacheInterstitial (CBLocation location) => interstitial = fill;

		public static bool hasInterstitial (CBLocation location) => interstitial;

		public static void showInterstitial (CBLocation location)
		{
			interstitial = false;
			Console.WriteLine ("[Chartboost] interstitial shown");
		}

		public static void cacheRewardedVideo (CBLocation location) => rewardedVideo = fill;

		public static bool hasRewardedVideo (CBLocation location) => rewardedVideo;
	}
}
