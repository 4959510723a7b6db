using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Starts Unity Ads and Google Mobile Ads, keeps a rewarded video requested and a top banner shown,
/// and stores rewards in PlayerPrefs.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    private static BannerView bannerView;
    private RewardBasedVideoAd rewardBasedVideo;
    private static bool hndlrsAdd;
    public string Cdt = DateTime.Now.ToString("dd.MM.yyy");

    // Start is called before the first frame update
    void Start() {
        
        // When the saved date differs from today, including the empty default on first run, the
        // date is stored and AdLdTms goes back to 1. The reset happens at most once a day.
        String SvDt = PlayerPrefs.GetString("SveDt", String.Empty);
        if (SvDt == null) {
            PlayerPrefs.SetString("SveDt", Cdt);
            PlayerPrefs.SetInt("AdLdTms", 1);
        } else if (SvDt != Cdt) {
            PlayerPrefs.SetString("SveDt", Cdt);
            PlayerPrefs.SetInt("AdLdTms", 1);
        }
        
        string gameId = "YOUR_UNITY_ADS_GAME_ID";
        Advertisement.Initialize(gameId);

        string appId = "YOUR_ADMOB_APP_ID";
        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // The singleton outlives the scene and the levels' videos rest on these handlers, so they
        // are added by the first Start only, not once more on each load of this scene.
        if (!hndlrsAdd) {
            hndlrsAdd = true;
            // Called when an ad request has successfully loaded.
            this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
                // Called when an ad request failed to load.
            this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
                // Called when an ad is shown.
            this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
            // Called when the ad starts to play.
            this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
            // Called when the user should be rewarded for watching a video.
            this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
            // Called when the ad is closed.
            this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
            // Called when the ad click caused the user to leave the application.
            this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
        }

        // Call to request new VIDEO 
        this.RequestRewardBasedVideo();


        //BANNER AD CALLS
        this.RequestBanner();
        // bannerView only exists after RequestBanner, so that call must come first.
        bannerView.Show();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void RequestRewardBasedVideo() {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the rewarded video ad with the request.
        this.rewardBasedVideo.LoadAd(request, adUnitId);
    }

    /// BANNER AD
    void RequestBanner() {
        string BannerID = "YOUR_BANNER_AD_UNIT_ID";
        // The banner outlives the scene, so the one from an earlier Start is destroyed first.
        if (bannerView != null) {
            bannerView.Destroy();
        }
        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(BannerID, AdSize.SmartBanner, AdPosition.Top);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    /// VIDEO AD
    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args) {
        print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
        print("Rewarded video ad failed to load: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args) {
        print("HandleRewardBasedVideoClosed event received");
        // A shown rewarded video can't be reused, so the next one is requested on close.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // FRM picks the reward. 1, also the default when unset, sets GameTime to 182; any other
        // value sets PromoOK to 2.
        int Frm = PlayerPrefs.GetInt("FRM", 1);
        if (Frm == 1) {
            PlayerPrefs.SetInt("GameTime", 182);
        } else {
            PlayerPrefs.SetInt("PromoOK", 2);
        }
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

}
