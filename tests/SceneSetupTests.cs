/*
 * Checks that Game_controler has the environment on after start and that Player_Generator spawns a
 * copy of FPSMain. The copy sits at the generator's position and yaw and keeps its Player tag and
 * its FPS Weapons child.
 */
using UnityEngine;
using Xunit;

public class SceneSetupTests : Play
{
    [Fact]
    public void TheEnvironmentIsOnAtAwakeAndThePlayerIsSpawnedAtTheGenerator()
    {
        var game = Add<Game_controler>("Game");
        Off(game.enviorment);
        var generator = Add<Player_Generator>("Generator");
        generator.transform.position = new Vector3(5, 1, -2);
        generator.transform.rotation = Quaternion.Euler(0, 90, 0);
        generator.FPSMain.tag = "Player";
        new GameObject("FPS Weapons").transform.SetParent(generator.FPSMain.transform);
        Run(0.1f);

        Assert.True(game.enviorment.activeSelf);
        // The copy is found by its clone name. It must match the generator's position (5, 1, -2)
        // and 90-degree yaw.
        GameObject player = GameObject.Find("Generator.FPSMain(Clone)");
        Assert.Equal(new Vector3(5, 1, -2), player.transform.position);
        Assert.Equal(90, player.transform.eulerAngles.y, 3);
        Assert.Equal("Player", player.tag);
        Assert.Equal("FPS Weapons", player.transform.GetChild(0).name);
    }
}
