/*
 * Checks that Adds passes its pause, fail and complete actions to the AdsManager with the matching
 * argument, and that resuming hides both banners, using the call lines that Logged finds.
 */
using UnityEngine;
using Xunit;

public class AddsTests : Play
{
    [Fact]
    public void PauseFailCompleteAndResumeAskForTheirAds()
    {
        Add<AdsManager>("Ads");
        var adds = Add<Adds>("Adds");
        Run(0.1f);
        adds.Pause();
        adds.Fail();
        adds.Complete();
        Assert.True(Logged("AdsManager.ShowLevelPauseCompleteQuitAds(Pause)"));
        Assert.True(Logged("AdsManager.ShowLevelPauseCompleteQuitAds(levelFailed)"));
        Assert.True(Logged("AdsManager.ShowLevelPauseCompleteQuitAds(levelcomplete)"));
        // Each of the three actions shows the large banner once, so the count is three.
        Assert.Equal(3, Count("AdsManager.ShowAdmobLargeBannerAtBottomRight()"));
        adds.Resume();
        Assert.True(Logged("AdsManager.HideAdmobLargeBannerAtBottomRight()"));
        Assert.True(Logged("AdsManager.HideAdmobSmallBannerAtTopRight()"));
    }
}
