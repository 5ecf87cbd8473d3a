/*
 * Keeps one persistent object that loads and shows Google Mobile Ads interstitial and rewarded
 * video ads, and exposes flags other code can poll. Awake claims the static instance, starts both
 * loads and attaches the close and reward handlers. Each show method acts only when the SDK
 * reports an ad as loaded. Closing either ad starts another load, so a later show call can find
 * one ready. The reward handler sets Givehim, which Update watches.
 */
using UnityEngine;

using GoogleMobileAds.Api;
using System;

public class AdManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first Awake to run; later copies see it already set.
    /// </summary>
    public static AdManager Instance { get; set; }

    private const string InterstitialAdId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    private const string RewardVideoAdId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";

    private InterstitialAd interstitialAd;

    public bool InterstitialLoaded;
    public bool IntersititialClosed;


    private RewardBasedVideoAd rewardBasedVideo;
    public bool Givehim;

    AdRequest request;
    AdRequest rewardVideoRequest;
    private void Awake()
    {
        if(Instance == null)
        {
            Instance = this;
        }
        else
        {
            // Returning here keeps a duplicate from creating a second interstitial or adding its
            // handlers to the shared rewarded video object.
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
        interstitialAd = new InterstitialAd(InterstitialAdId);
        interstitialAd.OnAdClosed += Interstitial_onAdClosed;

        request = new AdRequest.Builder().Build();
        interstitialAd.LoadAd(request);

        // RewardBasedVideoAd.Instance is the SDK's shared rewarded video object, so every handler
        // attaches to that single instance.
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        rewardVideoRequest = new AdRequest.Builder().Build();

        rewardBasedVideo.LoadAd(rewardVideoRequest,RewardVideoAdId); 
       
       rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded; // if I watch the ad completly then I can get a reward
       rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
      
    }

    void Update()
    {
        // Nothing sets Givehim back to false, so once set this prints every frame from then on.
        if(Givehim == true)
        {
            print("player is rewarded");
        }
    }

    public void HandleRewardBasedVideoRewarded(object sender , Reward args)
    {
        Givehim = true;

    }

   public void HandleRewardBasedVideoClosed (object sender , EventArgs args)
    {
        // Starts loading again after each close so the next ShowRewardVideo call can find an ad
        // ready.
        rewardBasedVideo.LoadAd(rewardVideoRequest, RewardVideoAdId);

    }

    public void ShowRewardVideo()
    {
        if(rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
    }

    public void ShowInterstitial()
    {
        if(interstitialAd.IsLoaded())
        {
            // InterstitialLoaded goes true here and back to false in Interstitial_onAdClosed, so
            // it marks an ad that is being shown.
            InterstitialLoaded = true;
            interstitialAd.Show();
            print("Interstitial Loaded and Showed");

            request = new AdRequest.Builder().Build();
            interstitialAd.LoadAd(request);
        }
        else
        {
            print("not Loaded yet");
        }
    }

   void Interstitial_onAdClosed(object sender, EventArgs e)
    {
        // Reuses whichever request ShowInterstitial or Awake last built.
        interstitialAd.LoadAd(request);

        print("interstitial is closed");
        InterstitialLoaded = false;
        IntersititialClosed = true;
       
    }
}
