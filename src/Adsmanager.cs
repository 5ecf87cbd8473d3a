/*
 * Keeps one persistent object that loads and shows an interstitial ad and exposes flags other code
 * can poll. Awake claims the static instance, or destroys a later copy before any setup, and then
 * starts the first load. Showinterstitial shows an ad only when the SDK reports one as loaded. The
 * close handler resets the flags without starting a load, so the next load comes from
 * Showinterstitial.
 */
using GoogleMobileAds.Api;
using System;
using UnityEngine;

public class Adsmanager : MonoBehaviour
{
    public static Adsmanager Instance { get; set; }

    
    private const string interstitialAdId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    private InterstitialAd interstitialAd;
    public bool interstitialLoaded;
    public bool interstitialClosed;
    AdRequest request;

    private BannerView bann;
    private BannerView erview;
    private BannerView bannerview;
    void Awake()
    {
        if(Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this.gameObject);

        interstitialAd = new InterstitialAd(interstitialAdId);
        interstitialAd.OnAdClosed += InterstitialAd_onAdClosed;

        request = new AdRequest.Builder().Build();
        interstitialAd.LoadAd(request);




    }

    public void Showinterstitial()
    {
        // Requests a fresh ad only when none is loaded, so that a ready ad is not discarded. It shows
        // only if an ad reports loaded, and otherwise just logs.
        if (!interstitialAd.IsLoaded()) {
            request = new AdRequest.Builder().Build();
            interstitialAd.LoadAd(request);
        }
        if (interstitialAd.IsLoaded()) {
            // Stays true while an ad is shown and goes back to false in the close handler.
            interstitialLoaded = true;
            interstitialAd.Show();
            print("loaded and showed interstitial");
        }
        else {
            print("Not Ready yet");
        }
    }
    void InterstitialAd_onAdClosed(object sender, EventArgs e)
    {
        print("success, the ad is closed now");
        interstitialLoaded = false;
        // Nothing here sets this back to false, so once an ad has closed it stays true.
        interstitialClosed = true;

    }

}
