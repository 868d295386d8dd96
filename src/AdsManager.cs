/*
 * Keeps one Heyzap ad manager alive across scenes, starts the SDK with GDPR consent granted,
 * preloads video and incentivized ads, and shows a bottom banner. Other code calls its public
 * methods to show ads. For rewarded videos, callers poll rewardInShow and rewardGet, which
 * ShowRewardedVideoAds resets and the ShowResult callback updates.
 */
using UnityEngine;
using Heyzap;

public class AdsManager : MonoBehaviour
{
    public static AdsManager instance;
    public string heyzapPublisherID = "YOUR_HEYZAP_PUBLISHER_ID";

    public bool checkTesting = false;

    public bool rewardGet = false;
    public bool rewardInShow = false;

    private void Awake()
    {
        // The first instance is kept for later scenes; any later copy destroys its own GameObject.
        if (instance)
        {
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }

    void Start()
    {

        HeyzapAds.SetGdprConsent(true);

        HeyzapAds.Start(heyzapPublisherID, HeyzapAds.FLAG_NO_OPTIONS);
        if (checkTesting)
            HeyzapAds.ShowMediationTestSuite();

        HZVideoAd.Fetch();
        HZIncentivizedAd.Fetch();

        ShowBanner();
    }

    public void ShowInterstitial()
    {
         HZInterstitialAd.Show();
    }

    public void ShowVideoAds()
    {
        if (HZVideoAd.IsAvailable())
        {
            HZVideoAd.Show();
        }
    }

    public bool IsRewardVideoAvailable()
    {
        return HZIncentivizedAd.IsAvailable();
    }

    public bool ShowRewardedVideoAds()
    {
        if (HZIncentivizedAd.IsAvailable())
        {

            // The listener is registered before Show so this display's results reach ShowResult.
            HZIncentivizedAd.SetDisplayListener(ShowResult);
            HZIncentivizedAd.Show();
            rewardInShow = true;
            rewardGet = false;
            return true;
        }

        return false;
    }

    public void ShowResult(string adState, string adTag)
    {
        // Any incentivized result or a failure ends the show; for example
        // "incentivized_result_incomplete" clears rewardInShow but leaves rewardGet false.
        if (adState.StartsWith("incentivized_result") || adState.Equals("failed"))
            rewardInShow = false;
        if (adState.Equals("incentivized_result_complete"))
        {
            // The user has watched the entire video and should be given a reward.
            rewardGet = true;
        }
        if (adState.Equals("incentivized_result_incomplete"))
        {
            // The user did not watch the complete video and should not be rewarded.
        }
    }


    public void ShowBanner()
    {
        // Any existing banner is destroyed before the new bottom banner is shown.
        DestroyBanner();
        HZBannerAd.ShowWithOptions(new HZBannerShowOptions { Position = HZBannerShowOptions.POSITION_BOTTOM });
    }

    public void HideBanner()
    {
        HZBannerAd.Hide();
    }

    public void DestroyBanner()
    {
        HZBannerAd.Destroy();
    }


    // Update is called once per frame
    void Update()
    {

    }
}
