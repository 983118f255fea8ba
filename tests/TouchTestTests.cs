/*
 * Checks buying a gun by touching its model: a hit on the mp5 model spends total_Cash, shows a
 * message and removes the model, and the M5 is owned one frame later. A short balance leaves
 * everything as it was.
 */
using UnityEngine;
using Xunit;

public class TouchTestTests : Play
{
    GameObject model;
    GunPurchase guns;

    /// <summary>
    /// Sets the saved cash and the last mission's cash, and places a camera looking at a
    /// collider-backed mp5 model that the touch at 3, 2 hits.
    /// </summary>
    TouchTest Scene(int saved, int lastMissionCash)
    {
        PlayerPrefs.SetInt("total_Cash", saved);
        Gamecontroller1.cashCounter = lastMissionCash;
        var camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);
        model = Tagged("mp5");
        model.transform.position = new Vector3(3, 2, 5);
        model.AddComponent<BoxCollider>();
        guns = Add<GunPurchase>("Guns");
        foreach (GameObject gun in new[] { guns.m5_Obj, guns.ak47_Obj, guns.shot_Obj, guns.siper_Obj }) gun.AddComponent<WeaponBehavior>();
        var touch = Add<TouchTest>("Touch");
        Run(0.1f);
        return touch;
    }

    [Fact]
    public void TouchingTheMp5BuysItAndTheWeaponIsOwnedOnTheNextFrame()
    {
        TouchTest touch = Scene(4000, 0);
        Host.Touch(3, 2);
        Run(1 / 60f);
        // 4000 minus 1500 gives 2500, so the MP5 costs 1500. The destroyed model compares false.
        Assert.Equal(2500, PlayerPrefs.GetInt("total_Cash"));
        Assert.Equal("You have Purchase MP5", touch.purchase_Text.text);
        Assert.True(touch.purchase.activeSelf);
        Assert.False(model);
        // Ownership of the M5 is granted one frame after the purchase, and the AK-47 is not
        // granted.
        Run(1 / 60f);
        Assert.True(guns.m5_Obj.GetComponent<WeaponBehavior>().haveWeapon);
        Assert.False(guns.ak47_Obj.GetComponent<WeaponBehavior>().haveWeapon);
        Run(2f);
        Assert.False(touch.purchase.activeSelf);
    }

    [Fact]
    public void TooLittleCashSaysInsufficientBalance()
    {
        // 1000 saved plus 1600 from the mission would cover 1500, yet the purchase fails, so only
        // the saved total_Cash counts.
        TouchTest touch = Scene(1000, 1600);
        Host.Touch(3, 2);
        Run(1 / 60f);
        Assert.Equal("You have Insufficient Balance", touch.purchase_Text.text);
        Assert.True(model);
        Assert.Equal(1000, PlayerPrefs.GetInt("total_Cash"));
    }
}
