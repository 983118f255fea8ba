/*
 * Checks that a saved music setting of 0 stops music that is already playing while sound stays on,
 * and that Back loads the main menu and logs the ad call.
 */
using UnityEngine;
using Xunit;

public class InappStoreTests : Play
{
    [Fact]
    public void AppliesTheSavedAudioAndBackLoadsTheMainMenu()
    {
        Host.SetScenes("Inapp", "Main_Menue");
        PlayerPrefs.SetInt("music", 0);
        Add<AdsManager>("Ads");
        var store = Add<InappStore>("Inapp");
        store.Music.Play();
        Run(0.1f);
        Assert.False(store.Music.isPlaying);
        Assert.True(store.Sound.isPlaying);

        store.Back();
        Run(0.1f);
        Assert.Equal("Main_Menue", ActiveScene);
        Assert.True(Logged("AdsManager.BackPress1()"));
    }
}
