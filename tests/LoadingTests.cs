/*
 * Runs the LoadingScreen scene for set spans of frames and checks when the interstitial shows and
 * when the chosen mission opens: with a loaded ad, an unloaded one and the network-issue flag.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class LoadingTests : Game
{
	[Fact]
	public void LoadedInterstitialShowsAt3SecondsAndTheLevelOpens6SecondsLater()
	{
		Play("LoadingScreen.levelname=MissionMaidow", "LoadingScreen", "2.9");
		Assert.DoesNotContain("interstitial shows", Output);
		// 2.9 + 0.6 + 5 = 8.5 seconds: the ad has shown, but the level waits until past 9.
		Play("0.6", "5");
		Assert.Contains("interstitial shows", Output);
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		Play("1");
		Assert.Equal("MissionMaidow", Application.loadedLevelName);
	}

	[Fact]
	public void UnloadedInterstitialOpensTheLevelAt3Seconds()
	{
		Play("LoadingScreen.levelname=MissionDesert", "LoadingScreen", "1");
		// LoadAd is never called on this ad, so IsLoaded gives false.
		GoogleMobileAdsDemoScript.interstitial = new InterstitialAd("no fill");
		Play("1.9");
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		Play("0.3");
		Assert.Equal("MissionDesert", Application.loadedLevelName);
		Assert.DoesNotContain("interstitial shows", Output);
	}

	[Fact]
	public void SpinnerTurnsOneDegreeEachGuiCall()
	{
		Play("LoadingScreen", "1");
		// One second is 10 frames of 0.1, each with one OnGUI call.
		Assert.Equal(10, Get("Loader").GetComponent<LoadingScreen>().rotationAngle);
	}

	[Fact]
	public void NetworkIssueOpensTheLevel2SecondsLater()
	{
		try
		{
			Play("LoadingScreen.networkissue=true", "LoadingScreen.levelname=MissionMaidow", "LoadingScreen", "1.9");
			Assert.Equal("LoadingScreen", Application.loadedLevelName);
			Play("0.4");
			Assert.Equal("MissionMaidow", Application.loadedLevelName);
		}
		finally
		{
			// UnityHost.Reset does not touch the game's static fields, so this flag is put back by
			// hand for the tests that follow.
			LoadingScreen.networkissue = false;
		}
	}
}
