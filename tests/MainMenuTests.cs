/*
 * Covers the main menu buttons and what each one leaves behind. Music and sound toggles are saved
 * to PlayerPrefs. The exit and settings panels swap with the main panel. Scene loads are read back
 * after a short Run, and store links are counted in the host log.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Play
{
    static Main_Menu Menu()
    {
        // Main_Menue is registered first; the other three scenes are the targets of Play, Map and
        // Store.
        Host.SetScenes("Main_Menue", "Store", "Mission Selection", "Inapp");
        Add<AdsManager>("Ads");
        ClickSound();
        var menu = Add<Main_Menu>("Menu");
        Off(menu.exit_panel, menu.sound_panel);
        Run(0.1f);
        return menu;
    }

    [Fact]
    public void PlayLoadsTheStoreWithMusicOnByDefault()
    {
        Main_Menu menu = Menu();
        // With no saved music setting, music plays and the on icon shows.
        Assert.True(menu.Music.isPlaying);
        Assert.True(menu.musicOn.activeSelf);

        menu.Play();
        Run(0.1f);
        Assert.Equal("Store", ActiveScene);
        Assert.True(Clicked(menu.click));
    }

    [Fact]
    public void SoundAndMusicButtonsSaveTheSettingSwitchTheIconsAndTheSource()
    {
        Main_Menu menu = Menu();
        // Music_On stores 0 and stops the music, and Music_Off stores 1 and plays it again;
        // Sound_On and Sound_Off do the same for sound.
        menu.Music_On();
        Assert.Equal(0, PlayerPrefs.GetInt("music"));
        Assert.False(menu.Music.isPlaying);
        Assert.True(menu.musicOff.activeSelf);
        Assert.False(menu.musicOn.activeSelf);
        menu.Music_Off();
        Assert.Equal(1, PlayerPrefs.GetInt("music"));
        Assert.True(menu.Music.isPlaying);
        Assert.True(menu.musicOn.activeSelf);

        menu.Sound_On();
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.False(menu.Sound.isPlaying);
        Assert.True(menu.soundOff.activeSelf);
        menu.Sound_Off();
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.True(menu.Sound.isPlaying);
        Assert.True(menu.soundOn.activeSelf);
    }

    [Fact]
    public void SavedMusicOffIsAppliedAtStart()
    {
        PlayerPrefs.SetInt("music", 0);
        Host.SetScenes("Main_Menue");
        ClickSound();
        var menu = Add<Main_Menu>("Menu");
        // Music is started before the first Run, so finding it stopped afterwards shows that the
        // saved 0 was applied at start-up.
        menu.Music.Play();
        Run(0.1f);

        Assert.False(menu.Music.isPlaying);
        Assert.True(menu.musicOff.activeSelf);
        Assert.False(menu.musicOn.activeSelf);
        menu.Setting();
        Assert.True(Clicked(menu.click));
    }

    [Fact]
    public void ExitAsksNoReturnsYesQuits()
    {
        Main_Menu menu = Menu();
        menu.Exit();
        Assert.True(menu.exit_panel.activeSelf);
        Assert.False(menu.main_panel.activeSelf);
        // Exit shows the quit ad as well as the exit panel.
        Assert.True(Logged("AdsManager.ShowLevelPauseCompleteQuitAds(Quit)"));
        menu.No();
        Assert.False(menu.exit_panel.activeSelf);
        Assert.True(menu.main_panel.activeSelf);
        menu.Yes();
        // Yes quits, which shows up as a Quit line in the log.
        Assert.True(Logged("Quit"));
    }

    [Fact]
    public void SettingsOpenAndBackCloses()
    {
        Main_Menu menu = Menu();
        menu.Setting();
        Assert.True(menu.sound_panel.activeSelf);
        Assert.False(menu.main_panel.activeSelf);
        menu.Back();
        Assert.False(menu.sound_panel.activeSelf);
        Assert.True(menu.main_panel.activeSelf);
        Assert.True(Logged("AdsManager.BackPress1()"));
    }

    [Fact]
    public void LinksOpenTheStorePageMapAndStoreLoadTheirScenes()
    {
        Main_Menu menu = Menu();
        menu.More();
        menu.Rate();
        menu.Add();
        // More, Rate and Add each open a Play Store page, giving three matching URL lines.
        Assert.Equal(3, Host.Log.FindAll(line => line.StartsWith("OpenURL https://play.google.com/store/apps/")).Count);

        menu.Map();
        Run(0.1f);
        Assert.Equal("Mission Selection", ActiveScene);
        // Store is pressed on a newly built menu after Map's load has taken effect.
        Menu().Store();
        Run(0.1f);
        Assert.Equal("Inapp", ActiveScene);
    }
}
