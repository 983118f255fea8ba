/*
 * Runs the car-entry trigger through its timed sequence and checks that the seat, sit and garage
 * triggers react only to the right tag or object. Door and character state are read from Animator
 * bools. Each check sits just before or just after the moment it brackets.
 */
using UnityEngine;
using Xunit;

public class CarEntryTests : Play
{
    [Fact]
    public void ThePlayersTriggerSwapsInTheDriverOpensAndClosesTheDoorAndHandsOverTheCar()
    {
        var entry = Add<Car_DoorOpen>("CarEntry");
        var car = entry.PlayerCar.AddComponent<RCC_CarControllerV3>();
        var box = entry.cube_Box_Collider.AddComponent<BoxCollider>();
        var door = Add<Abc>("CarDoor").gameObject.AddComponent<Animator>();
        Off(entry.DriverIn, entry.mainCamra, entry.rcccamera, entry.rccCanvas, entry.cube1);
        Run(0.1f);
        // A newly added Behaviour is enabled, so false here means start-up turned the car
        // controller off.
        Assert.False(car.enabled);

        Enter(entry, Tagged("Player"));
        Assert.False(entry.player.activeSelf);
        Assert.False(entry.playermain.activeSelf);
        Assert.True(entry.DriverIn.activeSelf);
        Assert.True(entry.mainCamra.activeSelf);
        Assert.False(box.enabled);
        // The door opens one 60 Hz frame later, not inside the trigger call.
        Run(1 / 60f);
        Assert.True(door.GetBool("Open"));
        // Close is still false at 2.9 s plus a frame and true by 3.1 s.
        Run(2.9f);
        Assert.False(door.GetBool("Close"));
        Run(0.2f);
        Assert.True(door.GetBool("Close"));
        Assert.False(car.enabled);
        // The handover to the car happens between 3.1 s and 4.1 s after entry.
        Run(1f);
        Assert.True(car.enabled);
        Assert.True(entry.rcccamera.activeSelf);
        Assert.True(entry.rccCanvas.activeSelf);
        Assert.False(entry.playerCanvas.activeSelf);
        Assert.False(entry.mainCamra.activeSelf);
        Assert.False(RCC_Settings.instance.useSteeringWheelForSteering);
    }

    [Fact]
    public void TheCharactersDoorOpensOnlyWhenThePlayerArrivesAndTheCharacterSitsDown()
    {
        GameObject character = Tagged("PlayerCharacter");
        var animator = character.AddComponent<Animator>();
        var seat = Add<CarInAndOut>("Seat");
        var sit = Add<PlayerSitAndExit>("SitTrigger");
        var garage = Add<OPenDoor>("Garage");
        var gate = garage.Door.AddComponent<Animator>();
        // The gate's Animator starts disabled, so a later true shows that the garage trigger
        // fired.
        gate.enabled = false;
        Run(0.1f);

        // In this first round each trigger gets a wrong tag or a wrong object, so none of the
        // bools or the gate may change.
        Enter(seat, Tagged("Civilian"));
        Enter(sit, Tagged("Player"));
        Enter(garage, Tagged("Player"));
        Run(0.1f);
        Assert.False(animator.GetBool("DoorOpen"));
        Assert.False(animator.GetBool("EnterCar"));
        Assert.False(gate.enabled);

        // In this round each trigger gets what it accepts. The checks follow with no Run, so the
        // reactions happen inside the trigger calls.
        Enter(seat, Tagged("Player"));
        Enter(sit, character);
        Enter(garage, Tagged("PlayerCar"));
        Assert.True(animator.GetBool("DoorOpen"));
        Assert.True(animator.GetBool("EnterCar"));
        Assert.True(gate.enabled);
    }
}
