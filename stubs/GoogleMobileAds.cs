// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): a load makes an ad ready, a show plays it to the end.
using System;

namespace GoogleMobileAds.Api
{
	public static class MobileAds
	{
		public static void Initialize (string appId) => Console.WriteLine ("[AdMob] initialized " + appId);
	}

	public enum AdPosition
	{
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class BannerView
	{
		string adUnitId;

		public BannerView (string adUnitId, AdSize size, AdPosition position) => this.adUnitId = adUnitId;

		public void LoadAd (AdRequest request) => Console.WriteLine ("[AdMob] banner loaded " + adUnitId);

		public void Show () => Console.WriteLine ("[AdMob] banner shown");

		public void Hide () => Console.WriteLine ("[AdMob] banner hidden");
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance = new RewardBasedVideoAd ();
		// Only a test takes the fill away: loads then bring no ad.
		public bool fill = true;
		bool loaded;

		public event EventHandler OnAdRewarded, OnAdClosed;

		public void LoadAd (AdRequest request, string adUnitId) => loaded = fill;

		public bool IsLoaded () => loaded;

		public void Show ()
		{
			loaded = false;
			Console.WriteLine ("[AdMob] rewarded video played");
			OnAdRewarded?.Invoke (this, EventArgs.Empty);
			OnAdClosed?.Invoke (this, EventArgs.Empty);
		}
	}
}
