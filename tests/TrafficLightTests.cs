/*
 * Checks the traffic light. A PlayerCar turns it red for five seconds, then yellow, then green at
 * six and a half, with its cube shown until green. While red, the Box marker fails the mission,
 * and a Traffic car is held and released after five seconds.
 */
using UnityEngine;
using Xunit;

public class TrafficLightTests : Play
{
    static Trafiic_Light Light()
    {
        var light = Add<Trafiic_Light>("Light");
        Off(light.red, light.yellow, light.red_sound, light.cube);
        Run(0.1f);
        return light;
    }

    [Fact]
    public void RedForFiveSecondsThenYellowThenGreenAtSixAndAHalf()
    {
        Trafiic_Light light = Light();
        Enter(light, Tagged("PlayerCar"));
        // Red, its sound and the cube turn on as the car enters, and green goes off.
        Assert.True(light.red.activeSelf);
        Assert.True(light.red_sound.activeSelf);
        Assert.False(light.green.activeSelf);
        Assert.True(light.cube.activeSelf);
        Run(4.9f);
        Assert.True(light.red.activeSelf);
        Run(0.2f);
        Assert.False(light.red.activeSelf);
        Assert.True(light.yellow.activeSelf);
        // Yellow lasts until about 6.5 seconds, when green returns, the cube hides and count is
        // false.
        Run(1.3f);
        Assert.False(light.green.activeSelf);
        Run(0.2f);
        Assert.True(light.green.activeSelf);
        Assert.False(light.yellow.activeSelf);
        Assert.False(light.cube.activeSelf);
        Assert.False(Trafiic_Light.count);
    }

    [Fact]
    public void RunningTheRedLightFailsTheMissionAndGreenDoesNot()
    {
        Trafiic_Light light = Light();
        var box = Add<Box>("Box");
        Run(0.1f);
        GameObject car = Tagged("PlayerCar");
        // Box hides its cube at start and ignores the car until the light has turned red.
        Assert.False(box.cube.activeSelf);
        Enter(box, car);
        Assert.False(Box.box_fail);

        Enter(light, car);
        Enter(box, car);
        // Entering Box while the light is red sets the static failure flag.
        Assert.True(Box.box_fail);
    }

    [Fact]
    public void ATrafficCarIsHeldAndTheLightTurnsGreenAfterFiveSeconds()
    {
        Trafiic_Light light = Light();
        GameObject traffic = Tagged("Traffic");
        var mover = traffic.AddComponent<WaypointMover>();
        Enter(light, traffic);
        // A Traffic car pauses its WaypointMover and turns the light red without raising count.
        // Green comes at five seconds with no yellow stage.
        Assert.True(mover.paused);
        Assert.False(mover.moving);
        Assert.True(light.red.activeSelf);
        Assert.False(Trafiic_Light.count);
        Run(5.1f);
        Assert.False(light.red.activeSelf);
        Assert.True(light.green.activeSelf);
    }
}
