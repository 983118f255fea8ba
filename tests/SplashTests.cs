/*
 * Checks the splash scene: its ad ids are trimmed and handed to the ad code, the loading ad
 * follows at about four seconds and the next scene at about six. With ads removed, no ad is shown
 * and the scene loads at about two seconds.
 */
using UnityEngine;
using Xunit;

public class SplashTests : Play
{
    [Fact]
    public void TrimsTheIdsShowsTheLoadingAdAtFourSecondsAndLoadsTheNextSceneAtSix()
    {
        Host.SetScenes("Splash", "Main_Menue");
        Add<AdsManager>("Ads");
        var splash = Add<AdInitialization>("Splash");
        // The ids carry spaces and a tab, which must be stripped before they reach AdsManager and
        // NativeAdTest_Left.
        Inspect(splash, "AdmobInterstitialId", "  ca-app-pub-1 ");
        Inspect(splash, "FacebookNativeIdLeft", "left\t");
        Inspect(splash, "UnityId", " 1234 ");

        // The loading ad is absent at 3.9 seconds and logged by 4.1. The scene is still Splash at
        // 6.0 and Main_Menue by 6.2.
        Run(3.9f);
        Assert.Equal("ca-app-pub-1", AdsManager.AdmobInterstitialId);
        Assert.Equal("left", NativeAdTest_Left.FacebookNativeIdLeft);
        Assert.True(Logged("AdsManager.InitUnityadd(1234)"));
        Assert.False(Logged("AdsManager.ShowGameLoadingAds()"));
        Run(0.2f);
        Assert.True(Logged("AdsManager.ShowGameLoadingAds()"));
        Run(1.9f);
        Assert.Equal("Splash", ActiveScene);
        Run(0.2f);
        Assert.Equal("Main_Menue", ActiveScene);
    }

    [Fact]
    public void WithAdsRemovedShowsNoAdAndLoadsAtTwoSeconds()
    {
        Host.SetScenes("Splash", "Main_Menue");
        // Removeads set to 1 skips every Show and Load ad call and cuts the wait to about two
        // seconds.
        PlayerPrefs.SetInt("Removeads", 1);
        Add<AdsManager>("Ads");
        Add<AdInitialization>("Splash");

        Run(1.9f);
        Assert.Equal("Splash", ActiveScene);
        Run(0.2f);
        Assert.Equal("Main_Menue", ActiveScene);
        Assert.DoesNotContain(Host.Log, line => line.StartsWith("AdsManager.Show") || line.StartsWith("AdsManager.Load"));
    }
}
