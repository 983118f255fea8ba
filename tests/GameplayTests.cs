/*
 * Builds a level-two arena with one enemy and checks where the player is placed, the enemy
 * counter, and the complete and pause panels.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : Play
{
    /// <summary>
    /// Creates the Player and Enemy tagged objects before adding Gameplay, and hands the enemy back
    /// so a test can destroy it.
    /// </summary>
    static Gameplay Arena(out GameObject enemy)
    {
        Levels.Level_counter = 2;
        Tagged("Player");
        enemy = Tagged("Enemy");
        var game = Add<Gameplay>("Arena");
        Off(game.lvl2, game.complete_panel, game.pause_panel);
        Run(0.1f);
        return game;
    }

    [Fact]
    public void LevelTwoIsPlacedCountsEnemiesAndCompletesWhenNoneAreLeft()
    {
        Gameplay game = Arena(out GameObject enemy);
        Assert.Equal(new Vector3(1.1f, 1.67f, 7.2f), game.player.transform.position);
        Assert.Equal(180, game.player.transform.eulerAngles.y, 3);
        Assert.True(game.lvl2.activeSelf);
        // The counter reads alive over the level's total: one enemy alive out of five.
        Assert.Equal("1/5", game.show_enemy.text);
        Assert.False(game.complete_panel.activeSelf);

        Object.Destroy(enemy);
        // Destroying the only enemy drops the counter to 0/5, and the level is complete within 0.1
        // s.
        Run(0.1f);
        Assert.Equal("0/5", game.show_enemy.text);
        Assert.True(game.complete_panel.activeSelf);
        Assert.False(game.player_UI.activeSelf);
        Assert.False(game.player2.activeSelf);
    }

    [Fact]
    public void PauseStopsTimeAndResumeGoesOn()
    {
        Gameplay game = Arena(out _);
        game.Pause();
        Assert.True(game.pause_panel.activeSelf);
        Assert.False(game.player2.activeSelf);
        // Pause sets Time.timeScale to 0 and Resume restores it to 1.
        Assert.Equal(0, Time.timeScale);
        game.Resume();
        Assert.False(game.pause_panel.activeSelf);
        Assert.True(game.player2.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }
}
