/*
 * Checks the shop stop: a PlayerCar arriving parks the car and puts the player on foot at the
 * shop, and ExitStore gives the car back. It also checks that GunSeletion.plyr frees the car once
 * and that Weapon_Show opens only for a Player.
 */
using UnityEngine;
using Xunit;

public class ShopTests : Play
{
    Shop shop;
    Rigidbody car;
    CameraControl view;

    void Stop()
    {
        new GameObject("Player Character Model(Clone)");
        new GameObject("FPS Effects");
        new GameObject("FPS Weapons");
        shop = Add<Shop>("Shop");
        car = shop.player.AddComponent<Rigidbody>();
        view = shop.camera.AddComponent<CameraControl>();
        Off(shop.player2, shop.exit_btn, shop.fpscanvas, shop.pic, shop.text);
        Run(0.1f);
    }

    [Fact]
    public void TheCarsArrivalPutsThePlayerOnFootAtTheShopAndExitGivesTheCarBack()
    {
        Stop();
        // The car is frozen and the picture shown at once. The on-foot player appears at a fixed
        // shop spot between 1.9 and 2.1 seconds, with the car camera off and first person
        // disallowed.
        Enter(shop, Tagged("PlayerCar"));
        Assert.True(car.isKinematic);
        Assert.True(shop.pic.activeSelf);
        Run(1.9f);
        Assert.False(shop.player2.activeSelf);
        Run(0.2f);
        Assert.True(shop.player2.activeSelf);
        Assert.Equal(new Vector3(-530.76f, 23.09f, 162.4f), shop.player2.transform.position);
        Assert.True(shop.exit_btn.activeSelf);
        Assert.False(shop.rcccam.activeSelf);
        Assert.False(view.allowFirstPerson);

        // About two seconds after ExitStore the car body moves again, the on-foot player is
        // hidden, and the car camera, car canvas and third-person view return.
        shop.ExitStore();
        Run(2.1f);
        Assert.False(car.isKinematic);
        Assert.False(shop.player2.activeSelf);
        Assert.True(shop.rcccam.activeSelf);
        Assert.True(shop.rcccanvas.activeSelf);
        Assert.True(view.thirdPersonActive);
    }

    [Fact]
    public void GunSeletionsPlyrFreesTheCarOnce()
    {
        Stop();
        car.isKinematic = true;
        // The static flag is consumed in one frame: it frees the car, hides the cylinder and
        // resets to false. Freezing the car again later therefore stays in effect.
        GunSeletion.plyr = true;
        Run(1 / 60f);
        Assert.False(car.isKinematic);
        Assert.False(GunSeletion.plyr);
        Assert.False(shop.cylinder.activeSelf);
        car.isKinematic = true;
        Run(0.1f);
        Assert.True(car.isKinematic);
    }

    [Fact]
    public void WeaponShowOpensTheShopCanvasForThePlayer()
    {
        var show = Add<Weapon_Show>("WeaponShow");
        Off(show.canvas_shop, show.pic);
        Run(0.1f);
        // Weapon_Show ignores PlayerCar. A Player opens the shop canvas, hides the main canvas and
        // shows the picture.
        Enter(show, Tagged("PlayerCar"));
        Assert.False(show.canvas_shop.activeSelf);
        Enter(show, Tagged("Player"));
        Assert.True(show.canvas_shop.activeSelf);
        Assert.False(show.main_canvas.activeSelf);
        Assert.True(show.pic.activeSelf);
    }
}
