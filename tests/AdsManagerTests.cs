/*
 * xUnit tests drive an AdsManager through the stubbed SDK and compare all text the stubs print,
 * captured from the console, with the expected call order. The constructor clears the static
 * singleton and fetch flags before each test, since xUnit makes a new instance per test but static
 * fields keep their values between tests.
 */
using Heyzap;
using UnityEngine;
using Xunit;

public class AdsManagerTests
{
    readonly StringWriter sdk = new();
    readonly AdsManager ads;

    public AdsManagerTests()
    {
        AdsManager.instance = null;
        HZVideoAd.fetched = HZIncentivizedAd.fetched = false;
        Console.SetOut(sdk);
        ads = new GameObject().AddComponent<AdsManager>();
    }

    [Fact]
    public void OnlyTheFirstCopyIsKept()
    {
        var later = new GameObject().AddComponent<AdsManager>();
        // !later.gameObject relies on the stub's bool conversion, false once the second copy's
        // object is destroyed.
        Assert.True(ads == AdsManager.instance && !later.gameObject);
    }

    [Fact]
    public void StartFetchesAdsAndShowsTheTestSuiteWhenTesting()
    {
        // Before Start these print nothing and report no rewarded video, so the expected text
        // opens with the start lines.
        ads.ShowVideoAds();
        Assert.False(ads.IsRewardVideoAvailable() || ads.ShowRewardedVideoAds());
        ads.SendMessage("Start");
        ads.ShowVideoAds();
        ads.checkTesting = true;
        ads.SendMessage("Start");
        var started = "consent True\nstart YOUR_HEYZAP_PUBLISHER_ID 0\n";
        var banner = "destroy banner\nshow banner bottom\n";
        Assert.Equal(started + banner + "show HZVideoAd\n" + started + "test suite\n" + banner, sdk.ToString());
    }

    [Fact]
    public void RewardIsGotOnlyForAWatchedVideo()
    {
        ads.SendMessage("Start");
        Assert.True(ads.ShowRewardedVideoAds());
        Assert.EndsWith("show HZIncentivizedAd\n", sdk.ToString());
        ads.ShowResult("show", "");
        Assert.True(ads.rewardInShow);
        // Close(true) sends the complete result through the stored display listener.
        HZIncentivizedAd.Close(true);
        Assert.True(ads.rewardGet && !ads.rewardInShow);
        ads.ShowRewardedVideoAds();
        HZIncentivizedAd.Close(false);
        Assert.False(ads.rewardGet || ads.rewardInShow);
    }

    [Fact]
    public void InterstitialAndBannerAreShown()
    {
        ads.ShowInterstitial();
        ads.ShowBanner();
        ads.HideBanner();
        Assert.Equal("show HZInterstitialAd\ndestroy banner\nshow banner bottom\nhide banner\n", sdk.ToString());
    }
}
