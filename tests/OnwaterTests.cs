/*
 * Checks that a collision with an Accident-tagged object sets the static onwater.fail flag, while
 * a Civilian-tagged one leaves it false.
 */
using UnityEngine;
using Xunit;

public class OnwaterTests : Play
{
    [Fact]
    public void AnAccidentFailsTheMissionAndAnotherTagDoesNot()
    {
        onwater.fail = false;
        var car = Add<onwater>("Car");
        Run(0.1f);
        car.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("Civilian")));
        Assert.False(onwater.fail);
        car.gameObject.SendMessage("OnCollisionEnter", new Collision(Tagged("Accident")));
        Assert.True(onwater.fail);
    }
}
