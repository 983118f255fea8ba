/*
 * Checks the truck store: the arrows page through three trucks, and Purchase spends Totalcoin or
 * shows a low-balance popup for two seconds. Select loads Controls.
 */
using UnityEngine;
using Xunit;

public class StoreCharacterTests : Play
{
    /// <summary>
    /// Builds the store with a given coin balance and the two popups hidden, then runs past Start.
    /// </summary>
    static Store_Character Trucks(int coins)
    {
        Host.SetScenes("Trucks", "Controls");
        PlayerPrefs.SetInt("Totalcoin", coins);
        var trucks = Add<Store_Character>("Trucks");
        Off(trucks.lowbal, trucks.p_thnk);
        Run(0.1f);
        return trucks;
    }

    [Fact]
    public void RightTwiceShowsTruckThreeAndBuyingItSpendsItsPrice()
    {
        Store_Character trucks = Trucks(1200);
        Assert.True(trucks.truck1.activeSelf);
        Assert.False(trucks.left.activeSelf);
        // Two presses from the first truck reach truck three, where the right arrow hides, so
        // three trucks are shown.
        trucks.Right();
        trucks.Right();
        Run(0.1f);
        Assert.True(trucks.truck3.activeSelf);
        Assert.False(trucks.truck1.activeSelf);
        Assert.False(trucks.right.activeSelf);
        Assert.True(trucks.prize3.activeSelf);

        // 1200 coins minus a 1000 price leaves 200. The thanks popup shows at once and the
        // unlocked state and coin text update on the next frame.
        trucks.Purchase();
        Assert.Equal(200, PlayerPrefs.GetInt("Totalcoin"));
        Assert.True(trucks.p_thnk.activeSelf);
        Run(0.1f);
        Assert.True(trucks.Unlocked.activeSelf);
        Assert.True(trucks.select.activeSelf);
        Assert.False(trucks.purchase.activeSelf);
        Assert.Equal("200", trucks.cointxt.text);
        Run(2f);
        Assert.False(trucks.p_thnk.activeSelf);
    }

    [Fact]
    public void TooLittleShowsTheLowBalancePopup()
    {
        // 400 coins is short of truck two's price, so nothing is spent. The popup hides after two
        // seconds and the truck stays locked.
        Store_Character trucks = Trucks(400);
        trucks.Right();
        Run(0.1f);
        trucks.Purchase();
        Assert.True(trucks.lowbal.activeSelf);
        Assert.Equal(400, PlayerPrefs.GetInt("Totalcoin"));
        Run(2.1f);
        Assert.False(trucks.lowbal.activeSelf);
        Assert.True(trucks.locked.activeSelf);
    }

    [Fact]
    public void SelectLoadsControls()
    {
        Trucks(0).Select();
        Run(0.1f);
        Assert.Equal("Controls", ActiveScene);
    }
}
