/*
 * Drives two mission briefings through their trigger, their timed steps and the Ok button. At each
 * step it checks which objects are active and whether the player's Rigidbody is kinematic.
 */
using UnityEngine;
using Xunit;

public class BriefingTests : Play
{
    [Fact]
    public void TheCarStopsAtThePanelAndOkFreesIt()
    {
        var briefing = Add<Player_Mission>("Briefing");
        var body = briefing.player.AddComponent<Rigidbody>();
        Off(briefing.panel, briefing.txt, briefing.destination);
        Run(0.1f);
        GameObject car = Tagged("PlayerCar");

        Enter(briefing, car);
        Assert.True(body.isKinematic);
        Assert.True(briefing.panel.activeSelf);
        Enter(briefing, car, "OnTriggerExit");
        Assert.False(briefing.player_Bos.activeSelf);
        Assert.True(briefing.destination.activeSelf);
        briefing.Ok();
        Assert.False(body.isKinematic);
        Assert.False(briefing.panel.activeSelf);
    }

    [Fact]
    public void TheBossBriefingRunsItsTimelineAndOkReturnsToTheCar()
    {
        var briefing = Add<Player_Mission1>("Boss");
        var body = briefing.player.AddComponent<Rigidbody>();
        Off(briefing.panel, briefing.txt, briefing.txt_player, briefing.camra, briefing.pic, briefing.message);
        Run(0.1f);

        Enter(briefing, Tagged("PlayerCar"));
        Assert.True(body.isKinematic);
        Assert.True(briefing.pic.activeSelf);
        // Times count from the trigger. At 2.9 s the cutscene camera is on and the panel still
        // off, and by 3.1 s the panel and first text are up, so that step falls between the two
        // checks.
        Run(2.9f);
        Assert.True(briefing.camra.activeSelf);
        Assert.False(briefing.rcc_canvas.activeSelf);
        Assert.False(briefing.panel.activeSelf);
        Run(0.2f);
        Assert.True(briefing.panel.activeSelf);
        Assert.True(briefing.txt.activeSelf);
        // At 10.9 s the first text is still shown, and by 11.1 s the player's text has replaced
        // it.
        Run(7.8f);
        Assert.True(briefing.txt.activeSelf);
        Run(0.2f);
        Assert.False(briefing.txt.activeSelf);
        Assert.True(briefing.txt_player.activeSelf);

        briefing.Ok();
        Assert.False(body.isKinematic);
        // By 3.1 s after Ok, the cutscene camera is off again and the car's canvas is back.
        Run(3.1f);
        Assert.False(briefing.camra.activeSelf);
        Assert.True(briefing.rcc_canvas.activeSelf);
    }
}
