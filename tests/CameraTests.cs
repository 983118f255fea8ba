/*
 * Checks the chase camera's settled pose, and the minimap and tractor marker placement, against
 * values worked out from the target transforms.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Play
{
    [Fact]
    public void TheChaseCameraSettlesBehindAndAboveTheTargetAndLooksAtIt()
    {
        var chase = Add<followcamera>("Chase");
        chase.target.position = new Vector3(10, 2, 0);
        chase.target.rotation = Quaternion.Euler(0, 90, 0);
        // Euler(0, 90, 0) makes the target face +x. The camera therefore ends 15 units behind it,
        // at 10 - 15 = -5, and 5 above it, at 2 + 5 = 7, and is read only after six seconds so it
        // has stopped moving.
        Run(6f);
        Vector3 p = chase.transform.position;
        Assert.Equal(-5, p.x, 1);
        Assert.Equal(7, p.y, 1);
        Assert.Equal(0, p.z, 1);
        Assert.Equal(90, chase.transform.eulerAngles.y, 1);
    }

    [Fact]
    public void TheMinimapAndTheTractorMarkerFollowOnTheGround()
    {
        var map = Add<Minimap>("Minimap");
        map.transform.position = new Vector3(0, 100, 0);
        map.player.position = new Vector3(4, 1, 6);
        map.player.rotation = Quaternion.Euler(0, 30, 0);
        var marker = Add<TractorPoint>("Marker");
        marker.Tractor.transform.position = new Vector3(-3, 12, 8);
        marker.Tractor.transform.rotation = Quaternion.Euler(10, 20, 5);
        Run(0.1f);

        Assert.Equal(new Vector3(4, 100, 6), map.transform.position);
        Assert.Equal(90, map.transform.eulerAngles.x, 2);
        // With the map pitched 90 degrees, its up vector lies along the ground, and the player's
        // 30-degree yaw gives it an x of sin 30 = 0.5.
        Vector3 up = map.transform.rotation * new Vector3(0, 1, 0);
        Assert.Equal(0.5, up.x, 3);
        // The marker keeps the tractor's x and z but sits at a height of 520 instead of 12, and
        // copies the tractor's rotation exactly.
        Assert.Equal(new Vector3(-3, 520, 8), marker.transform.position);
        Assert.Equal(marker.Tractor.transform.rotation, marker.transform.rotation);
    }
}
