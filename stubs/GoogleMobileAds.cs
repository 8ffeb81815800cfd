// Stand-in for the Google Mobile Ads SDK (an ad service, not rebuilt): there is no ad network here,
// so LoadAd marks the ad loaded and Show prints that the interstitial shows.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }
		public void Show() { Console.WriteLine("interstitial shows: " + adUnitId); }
	}
}
