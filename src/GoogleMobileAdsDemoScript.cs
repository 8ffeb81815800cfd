using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	// Read by LoadingScreen once the ad has had its time to load.
	public static InterstitialAd interstitial;

	public static void RequestInterstitial()
	{
		// Placeholder ad unit id, like the ids in Main_Menu's store links.
		interstitial = new InterstitialAd("ca-app-pub-0000000000000000/0000000000");
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}
}
