// Stand-in for the ads plugin (AdsManager, AdsTypeAndDefaultSetting, NativeAdTest_Left/Right):
// only the members that src/ calls. Each call logs its name and argument and shows nothing; the
// rewarded video grants nothing.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;

    public static string AdmobBannerIdTop, AdmobBannerIdBottom, AdmobBannerIdLeft, AdmobBannerIdRight;
    public static string AdmobInterstitialId, AdmobNativeExpressIdAtBottomLeft, AdmobNativeExpressIdAtBottomRight;
    public static string AdmobrewardBasedVideoId, FacebookInterstitialId, FacebookBannerId;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    static void Say(object argument = null, [CallerMemberName] string method = "") => Debug.Log($"AdsManager.{method}({argument})");

    public void LoadAdmobInterstitial() => Say();
    public void LoadAdmobRewardBasedVideo() => Say();
    public void LoadFacebookInterstitial() => Say();
    public void LoadVungleDefault() => Say();
    public void InitUnityadd(string id) => Say(id);
    public void InitHeyzapAds(string id) => Say(id);
    public void ShowAdmobSmallBannerTopLeft() => Say();
    public void ShowAdmobSmallBannerTopRight() => Say();
    public void ShowAdmobLargeBannerAtBottomLeft() => Say();
    public void ShowAdmobLargeBannerAtBottomRight() => Say();
    public void ShowAdmobLargeBannerAtBottomLeft_As_Small() => Say();
    public void ShowAdmobLergeBannerAtBottomRight_As_Small() => Say();
    public void HideAdmobSmallBannerAtTopLeft() => Say();
    public void HideAdmobSmallBannerAtTopRight() => Say();
    public void HideAdmobLargeBannerAtBottomLeft() => Say();
    public void HideAdmobLargeBannerAtBottomRight() => Say();
    public void ShowGameLoadingAds() => Say();
    public void ShowFacebookInterstitial() => Say();
    public void ShowLevelPauseCompleteQuitAds(string adType) => Say(adType);
    public void BackPress1() => Say();
    public void Vunglerewarded() => Say();
}

/// <summary>Which full-screen ad each moment of the game asks for.</summary>
public static class AdsTypeAndDefaultSetting
{
    public static string Pause = "Pause", levelFailed = "levelFailed", levelcomplete = "levelcomplete", Quit = "Quit";

    public static void ClassDefaultSetting()
    {
        Pause = "Pause";
        levelFailed = "levelFailed";
        levelcomplete = "levelcomplete";
        Quit = "Quit";
    }
}

public class NativeAdTest_Left : MonoBehaviour
{
    public static string FacebookNativeIdLeft;
}

public class NativeAdTest_Right : MonoBehaviour
{
    public static string FacebookNativeIdRight;
}
