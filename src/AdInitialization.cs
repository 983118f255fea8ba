/*
 * Startup script that, unless the "Removeads" preference is set, copies trimmed ad IDs from
 * Inspector fields into static fields on AdsManager and the native ad classes, then has the
 * AdsManager singleton preload and show ads. It then times a loading ad and a jump to the next
 * scene by build index.
 */
using UnityEngine;

public class AdInitialization : MonoBehaviour
{
    [SerializeField]
    string AdmobBannerIdTop;

    [SerializeField]
    string AdmobBannerIdBottom;

    [SerializeField]
    string AdmobBannerIdLeft;

    [SerializeField]
    string AdmobBannerIdRight;

    [SerializeField]
    string AdmobInterstitialId;

    [SerializeField]
    string AdmobNativeExpressIdAtBottomLeft;

    [SerializeField]
    string AdmobNativeExpressIdAtBottomRight;

    [SerializeField]
    string AdmobrewardBasedVideoId;

    [SerializeField]
    string UnityId;

    [SerializeField]
    string HeyzapId;

    [SerializeField]
    string FacebookBannerId;

    [SerializeField]
    string FacebookInterstitialId;

    [SerializeField]
    string FacebookNativeIdLeft;

    [SerializeField]
    string FacebookNativeIdRight;

    [SerializeField]
    float loadingtime=6;

    void Awake()
    {
        // Invoke runs on scaled time, so a time scale of zero left by an earlier scene would stall
        // the timers set in Start.
        Time.timeScale = 1;

    }

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so ads run until Removeads is saved as nonzero.
        if (PlayerPrefs.GetInt("Removeads") == 0)
        {


            AdsManager.AdmobBannerIdTop = AdmobBannerIdTop.Trim();
            AdsManager.AdmobBannerIdLeft = AdmobBannerIdLeft.Trim();
            AdsManager.AdmobBannerIdRight = AdmobBannerIdRight.Trim();
            AdsManager.AdmobBannerIdBottom = AdmobBannerIdBottom.Trim();
            AdsManager.AdmobInterstitialId = AdmobInterstitialId.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomLeft = AdmobNativeExpressIdAtBottomLeft.Trim();
            AdsManager.AdmobNativeExpressIdAtBottomRight = AdmobNativeExpressIdAtBottomRight.Trim();
            AdsManager.AdmobrewardBasedVideoId = AdmobrewardBasedVideoId.Trim();
            AdsManager.FacebookInterstitialId = FacebookInterstitialId.Trim();
            AdsManager.FacebookBannerId = FacebookBannerId.Trim();
            NativeAdTest_Left.FacebookNativeIdLeft = FacebookNativeIdLeft.Trim();
            NativeAdTest_Right.FacebookNativeIdRight = FacebookNativeIdRight.Trim();
            // The IDs are stored either way, but without a live AdsManager these calls are
            // skipped.
            if (AdsManager.Instance)
            {
                AdsManager.Instance.LoadAdmobInterstitial();
                AdsManager.Instance.LoadAdmobRewardBasedVideo();
                AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
                AdsManager.Instance.ShowAdmobSmallBannerTopRight();
                AdsManager.Instance.ShowAdmobLargeBannerAtBottomLeft();
               
                
                AdsManager.Instance.InitUnityadd(UnityId.Trim());
                AdsManager.Instance.InitHeyzapAds(HeyzapId.Trim());
                AdsManager.Instance.LoadVungleDefault();
                AdsManager.Instance.LoadFacebookInterstitial();
              
                

            }

            Invoke("ShowGameLoading", loadingtime - 2);
        }
        else
        {
            // With ads removed, only a two-second wait remains and no loading ad is scheduled.
            loadingtime = 2;
        }

        Invoke("ShowNextLevel", loadingtime);

        // Runs at once in Start, before either delayed call.
        AdsTypeAndDefaultSetting.ClassDefaultSetting();

    }
    void ShowBanner()
    {
    }
    void ShowNextLevel()
    {
        // Needs a scene after this one in the build settings.
        UnityEngine.SceneManagement.SceneManager.LoadScene(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex + 1);
    }
    void ShowGameLoading()
    {
        if (AdsManager.Instance)
        {
            AdsManager.Instance.ShowGameLoadingAds();
        }
    }
}
