/*
 * Runs the drop-off trigger at two level numbers and checks that only level four places the driver
 * at a fixed point. DropOff builds the scene and fires the trigger, so each test starts just after
 * the car enters.
 */
using UnityEngine;
using Xunit;

public class DroopPointTests : Play
{
    DroopPoint drop;
    Animator door;
    RCC_CarControllerV3 car;

    void DropOff(int level)
    {
        // Set before anything runs, since the two tests differ only in this value.
        Levels.Level_counter = level;
        drop = Add<DroopPoint>("Drop");
        car = drop.PlayerCar.AddComponent<RCC_CarControllerV3>();
        drop.player.AddComponent<Rigidbody>();
        door = Add<Abc>("CarDoor").gameObject.AddComponent<Animator>();
        Off(drop.player2, drop.mainCamra, drop.DriverOut);
        Run(0.1f);
        Enter(drop, Tagged("PlayerCar"));
    }

    [Fact]
    public void AtLevelFourTheCarStopsTheDoorOpensAndThePlayerStandsAtItsPoint()
    {
        DropOff(4);
        Assert.True(drop.player.GetComponent<Rigidbody>().isKinematic);
        Assert.False(car.enabled);
        Assert.True(drop.DriverOut.activeSelf);
        Assert.True(drop.mainCamra.activeSelf);
        Run(1 / 60f);
        Assert.True(door.GetBool("Open"));
        // The driver appears between 5.8 s and 6.1 s after entry (plus one frame), at the fixed
        // level-four position.
        Run(5.8f);
        Assert.False(drop.player2.activeSelf);
        Run(0.3f);
        Assert.True(drop.player2.activeSelf);
        Assert.Equal(new Vector3(-595.9f, 23.4f, 282.99f), drop.player2.transform.position);
        Assert.False(drop.DriverOut.activeSelf);
        Assert.False(drop.mainCamra.activeSelf);
        Assert.True(drop.playerCanvas.activeSelf);
    }

    [Fact]
    public void AtLevelOneNobodyIsPlaced()
    {
        DropOff(1);
        // At 6.5 s that moment has passed, yet at level one player2 stays off at the origin and
        // the driver view stays on.
        Run(6.5f);
        Assert.False(drop.player2.activeSelf);
        Assert.Equal(new Vector3(0, 0, 0), drop.player2.transform.position);
        Assert.True(drop.DriverOut.activeSelf);
    }
}
