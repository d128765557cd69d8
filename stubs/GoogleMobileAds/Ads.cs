// Stand-in for Google Mobile Ads (an ad service, not rebuilt): a banner that loads, shows and
// hides, and an interstitial that loads and shows once per load. Each show and hide is printed.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdSize { Banner, SmartBanner }

	public enum AdPosition { Top, Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		readonly string adUnitId;
		bool loaded;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public void Show()
		{
			if (loaded)
			{
				Console.WriteLine("[ads] banner shown (" + adUnitId + ")");
			}
		}

		public void Hide() { Console.WriteLine("[ads] banner hidden (" + adUnitId + ")"); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (loaded)
			{
				loaded = false;
				Console.WriteLine("[ads] interstitial shown (" + adUnitId + ")");
			}
		}
	}
}
