using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that xunit runs these one after another: the helpers' statics live across tests.
public class AdTests
{
    /// <summary>
    /// Clearing both statics lets each test's first component become the kept instance, not count
    /// as a copy of a helper left by an earlier test.
    /// </summary>
    public AdTests()
    {
        AdManager.Instance = null;
        Adsmanager.Instance = null;
    }

    private static string Printed(Action action)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        action();
        return output.ToString();
    }

    [Fact]
    public void EachHelperKeepsOneInstance()
    {
        // Both kept helpers share the first object, so its survival shows that neither of them
        // destroyed it.
        var first = new GameObject();
        var adManager = first.AddComponent<AdManager>();
        var adsmanager = first.AddComponent<Adsmanager>();
        var adManagerCopy = new GameObject();
        adManagerCopy.AddComponent<AdManager>();
        var adsmanagerCopy = new GameObject();
        adsmanagerCopy.AddComponent<Adsmanager>();

        Assert.Same(adManager, AdManager.Instance);
        Assert.Same(adsmanager, Adsmanager.Instance);
        Assert.False(first.Destroyed);
        Assert.True(adManagerCopy.Destroyed);
        Assert.True(adsmanagerCopy.Destroyed);
    }

    [Fact]
    public void ShowInterstitialShowsTheLoadedAd()
    {
        var ads = new GameObject().AddComponent<AdManager>();

        Assert.Contains("Interstitial Loaded and Showed", Printed(ads.ShowInterstitial));
        Assert.True(ads.IntersititialClosed);
        Assert.False(ads.InterstitialLoaded);
        Assert.Contains("Interstitial Loaded and Showed", Printed(ads.ShowInterstitial));
    }

    [Fact]
    public void WatchedRewardVideoRewardsThePlayer()
    {
        var ads = new GameObject().AddComponent<AdManager>();

        Assert.Equal("", Printed(() => ads.gameObject.SendMessage("Update")));
        ads.ShowRewardVideo();
        Assert.True(ads.Givehim);
        Assert.Contains("player is rewarded", Printed(() => ads.gameObject.SendMessage("Update")));
        // Resetting Givehim shows that the shared rewarded video still rewards on a second show.
        ads.Givehim = false;
        ads.ShowRewardVideo();
        Assert.True(ads.Givehim);
    }

    [Fact]
    public void ShowinterstitialShowsTheAd()
    {
        var ads = new GameObject().AddComponent<Adsmanager>();

        Assert.Contains("loaded and showed interstitial", Printed(ads.Showinterstitial));
        Assert.True(ads.interstitialClosed);
        Assert.False(ads.interstitialLoaded);
    }
}
