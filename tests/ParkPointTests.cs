/*
 * Checks the parking markers: each one reacts only to the Player or PlayerCar tag it expects, then
 * finishes the mission through Gamecontroller1. Park_Point2 also dresses the character.
 */
using UnityEngine;
using Xunit;

public class ParkPointTests : Play
{
    [Fact]
    public void ParkingFinishesTheMissionFourSecondsAfterTheCarArrives()
    {
        Gamecontroller1 mission = Mission(3);
        var park = Add<Park_Point>("Park");
        var body = park.player.AddComponent<Rigidbody>();
        Off(park.pic, park.cam, park.playr_clon);
        Run(0.1f);

        // The car's arrival freezes its body and shows the picture and the player clone at once.
        // The camera takes over about two seconds later.
        Enter(park, Tagged("PlayerCar"));
        Assert.True(body.isKinematic);
        Assert.True(park.pic.activeSelf);
        Assert.True(park.playr_clon.activeSelf);
        Run(2.1f);
        Assert.True(park.cam.activeSelf);
        Assert.False(park.pic.activeSelf);
        Run(1.8f);
        Assert.False(Park_Point.count);
        Run(0.2f);
        // The car's rcc object turns off about four seconds after arrival, and the mission clears
        // roughly two seconds after that.
        Assert.False(park.rcc.activeSelf);
        Run(2.1f);
        Assert.True(mission.cleared.activeSelf);
        Assert.False(Park_Point.count);
    }

    [Fact]
    public void MarkersReactToTheirTagsAndParkPoint2DressesTheCharacter()
    {
        Gamecontroller1 mission = Mission(3);
        var dress = Add<Park_Point2>("Dress");
        // Park_Point2 dresses the fourth child of the player, so four children are made and only
        // the last gets a SkinnedMeshRenderer.
        for (int i = 0; i < 4; i++) new GameObject("Child" + i).transform.SetParent(dress.player.transform);
        var skin = dress.player.transform.GetChild(3).gameObject.AddComponent<SkinnedMeshRenderer>();
        var onFoot = Add<Park_Point1>("OnFoot");
        var byCar = Add<Park_Point3>("ByCar");
        Run(0.1f);

        // Park_Point1 ignores PlayerCar and Park_Point3 ignores Player, so neither count is raised
        // here.
        Enter(onFoot, Tagged("PlayerCar"));
        Enter(byCar, Tagged("Player"));
        Assert.False(Park_Point1.count);
        Assert.False(Park_Point3.count);
        Enter(byCar, Tagged("PlayerCar"));
        Assert.True(Park_Point3.count);
        // Park_Point3 clears the mission within about two seconds and resets its count to false.
        Run(2.1f);
        Assert.True(mission.cleared.activeSelf);
        Assert.False(Park_Point3.count);
        Enter(onFoot, Tagged("Player"));
        Enter(dress, Tagged("Player"));
        Assert.True(Park_Point1.count);
        // The miltry texture ends up on the first material of the fourth child.
        Assert.Same(dress.miltry, skin.materials[0].mainTexture);
    }
}
