/*
 * Pause, fail and complete menu events call the AdsManager singleton; each one shows the same
 * three banners plus the ad chosen for that event, and Resume hides the bottom-right and top-right
 * banners.
 */
using UnityEngine;

public class Adds : MonoBehaviour
{
    void Start()
    {
        // Unity keeps timeScale across scene loads, so it is reset to normal speed here.
        Time.timeScale=1;
    }
	    
	public void Pause()
	{
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		// The enum value tells AdsManager which event's ad to show.
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.Pause);
    }

	public void Fail()
	{
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
	}

	public void Complete()
	{
		AdsManager.Instance.ShowAdmobLargeBannerAtBottomRight();
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelcomplete);
	}

	public void  Resume()
	{
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
	}
}
