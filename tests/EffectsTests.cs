/*
 * Checks several per-frame effects after one second, and the siren zone trigger against two tags
 * and an exit.
 */
using UnityEngine;
using Xunit;

public class EffectsTests : Play
{
    [Fact]
    public void LoadingFillsAndSpinsAndWaterFlowsAndTheSirenFollowsTheSoundZone()
    {
        var loading = Add<Loading>("Loading");
        loading.img.fillAmount = 0;
        var spinner = Add<Move_Loading>("Spinner");
        var water = Add<water_Wave>("Water");
        Material surface = water.gameObject.AddComponent<MeshRenderer>().materials[0];
        var siren = Add<Police_Car_Sound>("Siren");
        Off(siren.sound);

        Run(1f);
        Assert.Equal(0.3f, loading.img.fillAmount, 3);
        Assert.Equal(60, spinner.transform.eulerAngles.z, 1);
        Assert.InRange(surface.mainTextureOffset.x, 0.018f, 0.021f);
        Run(3f);
        // The fill reads 0.3 at 1 s but 1 rather than 1.2 at 4 s, because Image clamps fillAmount
        // to 0..1.
        Assert.Equal(1, loading.img.fillAmount);

        // The Traffic tag leaves the sound off; the Sound tag turns it on, and leaving that zone
        // turns it off again.
        Enter(siren, Tagged("Traffic"));
        Assert.False(siren.sound.activeSelf);
        Enter(siren, Tagged("Sound"));
        Assert.True(siren.sound.activeSelf);
        Enter(siren, Tagged("Sound"), "OnTriggerExit");
        Assert.False(siren.sound.activeSelf);
    }
}
