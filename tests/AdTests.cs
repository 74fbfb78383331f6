/*
 * Checks the ad wrappers. Initialisation runs once, a video ad shows only after the menu has been
 * loaded, and rewarded ads change money only on a Finished result. Results are read from the
 * printed Log.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : GameTest
{
	[Fact]
	public void AdsInitializeOnceWithTheirId()
	{
		Example.Load("MainMenu");
		Assert.True(Advertisement.isInitialized);
		Assert.Equal("example-game", Advertisement.gameId);
		// A second MainMenu load must not initialise again, so the message appears exactly once.
		Example.Load("MainMenu");
		Assert.Single(Regex.Matches(Log, "Ads initialized"));
	}

	[Fact]
	public void AVideoAdShowsOnlyWhenOneIsReady()
	{
		// Loading Mission1 directly skips the main menu, so no ad is ready and the call prints
		// nothing.
		Example.Load("Mission1");
		UnityAdManager.showUnityVideoAd();
		Assert.DoesNotContain("Ad shown", Log);
		Example.Load("MainMenu");
		Example.Click("UnityAdManager_MainMenu.showUnityVideoAd");
		Example.Click("loadMission1");
		Example.Click("UnityAdManager.showUnityVideoAd");
		// The menu click and the mission click each show one video ad.
		Assert.Equal(2, Regex.Matches(Log, "Ad shown: video").Count);
	}

	[Fact]
	public void AFinishedRewardedAdAddsAThousand()
	{
		Example.Load("MainMenu");
		Example.Click("ShowRewardedAd");
		Assert.Contains("Ad shown: rewardedVideo", Log);
		// First launch seeds 10000, so a finished rewarded ad leaves 11000.
		Assert.Equal(11000, PlayerPrefs.GetInt("playerMoney"));
	}

	[Fact]
	public void ASkippedOrFailedRewardedAdAddsNothing()
	{
		Example.Load("MainMenu");
		foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
		{
			Advertisement.SetResultForTest(result);
			Example.Click("ShowRewardedAd");
			// Money stays at the 10000 default for both results.
			Assert.Equal(10000, Variables.playerMoney);
		}
	}

	[Fact]
	public void AFinishedDoubleRewardAdDoublesTheMoneyGainedAndHidesItsButton()
	{
		Example.Load("MainMenu");
		Example.Click("loadMission1");
		var doubler = Find<Unity2XRewardedVideoAds>();
		Variables.playerMoneyGained = 400;
		Advertisement.SetResultForTest(ShowResult.Skipped);
		Example.Click("Show2xRewardedAd");
		// A skipped ad keeps 400 and leaves the button up.
		Assert.Equal(400, Variables.playerMoneyGained);
		Assert.True(doubler.DoubleMoneyButton.activeSelf);
		Advertisement.SetResultForTest(ShowResult.Finished);
		Example.Click("Show2xRewardedAd");
		// The button is hidden after the finished ad, so this click adds nothing: the total is
		// 800, not 1600.
		Example.Click("Show2xRewardedAd");
		Assert.Equal(800, Variables.playerMoneyGained);
		Assert.False(doubler.DoubleMoneyButton.activeSelf);
	}
}
