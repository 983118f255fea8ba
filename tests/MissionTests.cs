/*
 * Drives Gamecontroller1 through missions built by Mission: the level-three briefing and clear,
 * the four ways to fail, both pause modes, the camera cycle, the level-ten clear and the
 * saved-weapon choice. Time passes only through Run, so each assertion checks what has happened a
 * given number of seconds in. PlayerPrefs, static flags and the Host log hold the results the
 * tests read.
 */
using UnityEngine;
using Xunit;

public class MissionTests : Play
{
    [Fact]
    public void LevelThreeIsPlacedBriefedAndClearedOnceTheEnemiesAreKilled()
    {
        // Saved cash of 1200 is the base the clear reward is added to: 1200 plus 400 gives the
        // 1600 read after clearing.
        PlayerPrefs.SetInt("total_Cash", 1200);
        Gamecontroller1 mission = Mission(3);
        Run(0.1f);
        Assert.Equal(new Vector3(-730.35f, 23.18f, 280.7f), mission.playerTag.transform.position);
        Assert.Equal(180, mission.playerTag.transform.eulerAngles.y, 3);
        Assert.Equal(new Vector3(-727.87f, 23.32f, 270.4f), mission.playercar.transform.position);
        Assert.True(mission.lv3.activeSelf);
        Assert.True(mission.instruction_panel.activeSelf);
        Assert.True(mission.text.activeSelf);
        // Mission lays out two Enemy-tagged objects, so the counter starts at two of two.
        Assert.Equal("2  / 2", mission.remaining_enemy.text);
        Assert.Equal("1200", mission.cash_Display.text);
        // The OK button is still hidden at 4.9 seconds and shown by 5.1, so the briefing holds it
        // back for about five seconds.
        Run(4.8f);
        Assert.False(mission.btn_ok.activeSelf);
        Run(0.2f);
        Assert.True(mission.btn_ok.activeSelf);

        // Destroying every enemy clears the level while the civilian stays alive.
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")) Object.Destroy(enemy);
        // At 1.9 seconds the reward and the lv3 unlock are already saved but the cleared panel is
        // not shown yet. It appears by 2.1 seconds, with time stopped and the completion ad
        // logged.
        Run(1.9f);
        Assert.False(mission.cleared.activeSelf);
        Assert.Equal(1600, PlayerPrefs.GetInt("total_Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("lv3"));
        Run(0.2f);
        Assert.True(mission.cleared.activeSelf);
        Assert.False(mission.failed.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Logged("AdsManager.ShowLevelPauseCompleteQuitAds(levelcomplete)"));
        // A further second of frames must not pay the reward a second time.
        Run(1f);
        Assert.Equal(1600, PlayerPrefs.GetInt("total_Cash"));

        // next loads the scene enviorment3 and leaves lv4 at 0.
        mission.next();
        Run(1 / 60f);
        Assert.True(Logged("Loaded scene enviorment3"));
        Assert.Equal(0, PlayerPrefs.GetInt("lv4"));
    }

    /// <summary>
    /// Each cause is one way a mission fails: the static Box or onwater flag, the civilian's death,
    /// or the controller's own lvlfailled flag.
    /// </summary>
    [Theory]
    [InlineData("box")]
    [InlineData("civilian")]
    [InlineData("water")]
    [InlineData("lvlfailled")]
    public void EachFailureShowsTheFailPanelWithTheFailureAd(string cause)
    {
        Gamecontroller1 mission = Mission(3);
        Run(0.1f);
        Assert.False(mission.failed.activeSelf);
        switch (cause)
        {
            case "box": Box.box_fail = true; break;
            case "civilian": Object.Destroy(GameObject.FindGameObjectWithTag("Civilian")); break;
            case "water": onwater.fail = true; break;
            default: Gamecontroller1.lvlfailled = true; break;
        }
        Run(0.1f);
        Assert.True(mission.failed.activeSelf);
        Assert.False(mission.cleared.activeSelf);
        Assert.False(mission.FpsUI.activeSelf);
        Assert.Equal(0, Time.timeScale);
        // Half a second later the failure ad has still been logged exactly once, so it is not
        // repeated each frame.
        Run(0.5f);
        Assert.Equal(1, Count("AdsManager.ShowLevelPauseCompleteQuitAds(levelFailed)"));
        Assert.False(Logged("AdsManager.ShowLevelPauseCompleteQuitAds(levelcomplete)"));
    }

    [Fact]
    public void ACivilianKilledWithTheLastEnemyFailsWithoutTheReward()
    {
        PlayerPrefs.SetInt("total_Cash", 1200);
        Gamecontroller1 mission = Mission(3);
        Run(0.1f);
        Object.Destroy(GameObject.FindGameObjectWithTag("Civilian"));
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")) Object.Destroy(enemy);
        // With the civilian dead, killing the enemies does not clear the level: no cash is added
        // and lv3 stays 0.
        Run(3f);
        Assert.True(mission.failed.activeSelf);
        Assert.Equal(1200, PlayerPrefs.GetInt("total_Cash"));
        Assert.Equal(0, PlayerPrefs.GetInt("lv3"));
    }

    [Fact]
    public void PauseButtonPausesAndResumeGoesOn()
    {
        Gamecontroller1 mission = Mission(3);
        Run(0.1f);
        // The Pause button stops time fully, hides the controls and disables the radar, and resume
        // restores all three.
        Host.Press("Pause");
        Run(1 / 60f);
        Assert.True(mission.paused.activeSelf);
        Assert.False(mission.Control.activeSelf);
        Assert.False(mission.radarSyatem.enabled);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Logged("AdsManager.ShowLevelPauseCompleteQuitAds(Pause)"));

        mission.resume();
        Assert.False(mission.paused.activeSelf);
        Assert.True(mission.Control.activeSelf);
        Assert.True(mission.radarSyatem.enabled);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CarPauseAlmostStopsTimeAndResumes()
    {
        Gamecontroller1 mission = Mission(3);
        Run(0.1f);
        // The car pause slows time to 0.0001 rather than 0 and swaps the car canvas for its own
        // pause panel.
        mission.Rcc_Pause();
        Assert.True(mission.paused_rcc.activeSelf);
        Assert.False(mission.rcc_canvas.activeSelf);
        Assert.Equal(0.0001f, Time.timeScale);
        mission.Resume_Rcc();
        Assert.False(mission.paused_rcc.activeSelf);
        Assert.True(mission.rcc_canvas.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CameraButtonCyclesTheFourCameras()
    {
        Gamecontroller1 mission = Mission(3);
        Run(0.1f);
        // camera1 is listed twice, so the fifth press checks that the cycle wraps back to the
        // first camera. After each press only the listed camera is active.
        GameObject[] cameras = { mission.camera1, mission.camera2, mission.camera3, mission.camera4, mission.camera1 };
        foreach (GameObject shown in cameras)
        {
            mission.Camera();
            Assert.All(cameras, c => Assert.Equal(c == shown, c.activeSelf));
        }
    }

    [Fact]
    public void ClearingLevelTenHidesTheNextButtons()
    {
        Gamecontroller1 mission = Mission(10);
        Run(0.1f);
        Assert.True(mission.next_btn.activeSelf);
        // On level ten, clearing hides both next buttons and saves lv10 within 0.1 seconds.
        foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy")) Object.Destroy(enemy);
        Run(0.1f);
        Assert.False(mission.next_btn.activeSelf);
        Assert.False(mission.next_btn1.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("lv10"));
    }

    [Fact]
    public void ASavedM5ArmsTheM5Only()
    {
        // A saved m5 of 1 leaves the M5 as the only owned gun at start, even though the AK-47 was
        // marked owned beforehand.
        PlayerPrefs.SetInt("m5", 1);
        Gamecontroller1 mission = Mission(3);
        mission.Ak47.GetComponent<WeaponBehavior>().haveWeapon = true;
        Run(0.1f);
        Assert.True(mission.M5.GetComponent<WeaponBehavior>().haveWeapon);
        Assert.False(mission.Ak47.GetComponent<WeaponBehavior>().haveWeapon);
        Assert.False(mission.ShootGun.GetComponent<WeaponBehavior>().haveWeapon);
        Assert.False(mission.Sniper.GetComponent<WeaponBehavior>().haveWeapon);
    }
}
