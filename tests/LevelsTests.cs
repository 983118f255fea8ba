/*
 * Checks level unlocking from saved progress and the delayed mission load from the picker. Picker
 * registers both scenes, the ads object and the click sound before adding Levels.
 */
using UnityEngine;
using Xunit;

public class LevelsTests : Play
{
    static Levels Picker()
    {
        Host.SetScenes("Levels", "enviorment3");
        Add<AdsManager>("Ads");
        ClickSound();
        var levels = Add<Levels>("Levels");
        Off(levels.loading);
        Run(0.1f);
        return levels;
    }

    [Fact]
    public void ASavedLevelUnlocksTheNextAndLvl3LoadsTheMissionAfterTwoSeconds()
    {
        PlayerPrefs.SetInt("lv1", 1);
        Levels levels = Picker();
        Assert.False(levels.lv_2.activeSelf);
        Assert.True(levels.lv_3.activeSelf);

        levels.Lvl3();
        Assert.True(levels.loading.activeSelf);
        Assert.Equal(3, Levels.Level_counter);
        Assert.True(Clicked(levels.click));
        // The mission scene loads between 1.9 s and 2.1 s after Lvl3, which also sets
        // Level_counter to 3.
        Run(1.9f);
        Assert.Equal("Levels", ActiveScene);
        Run(0.2f);
        Assert.Equal("enviorment3", ActiveScene);
    }

    [Fact]
    public void OkLoadsAChosenLevelOnly()
    {
        Levels levels = Picker();
        // A Level_counter of 0 counts as no choice, so Ok neither shows loading nor loads a scene;
        // with 10 it does both.
        Levels.Level_counter = 0;
        levels.Ok();
        Assert.False(levels.loading.activeSelf);
        Run(2.1f);
        Assert.Equal("Levels", ActiveScene);

        Levels.Level_counter = 10;
        levels.Ok();
        Assert.True(levels.loading.activeSelf);
        Run(2.1f);
        Assert.Equal("enviorment3", ActiveScene);
    }
}
