/*
 * Checks the gun pages bought with total_Cash: buying spends the price and saves ownership, with a
 * two-second popup for thanks or low balance. The arrows hide at the first and last of six pages,
 * and Select loads Levels.
 */
using UnityEngine;
using Xunit;

public class WeaponStoreTests : Play
{
    /// <summary>
    /// Opens the store at the given page and cash by setting the static page counter before Start.
    /// </summary>
    static weaponStore Shop(int page, int cash)
    {
        Host.SetScenes("Guns", "Levels");
        PlayerPrefs.SetInt("total_Cash", cash);
        weaponStore.counter = page;
        Add<AdsManager>("Ads");
        ClickSound();
        var shop = Add<weaponStore>("Guns");
        Off(shop.lowbal, shop.p_thnk);
        Run(0.1f);
        return shop;
    }

    [Fact]
    public void BuyingTheAk47SpendsThanksForTwoSecondsThenShowsItUnlocked()
    {
        // Page three is the AK-47: 1200 minus 500 leaves 700, ak47 is saved as 1 and the click
        // sound plays.
        weaponStore shop = Shop(3, 1200);
        Assert.True(shop.locked.activeSelf);
        Assert.True(shop.price1.activeSelf);

        shop.Buy_Gun();
        Assert.Equal(700, PlayerPrefs.GetInt("total_Cash"));
        Assert.Equal(1, PlayerPrefs.GetInt("ak47"));
        Assert.True(Clicked(shop.click));
        // Thanks stays up until about two seconds, then the page shows unlocked with Select. The
        // coin text carries a leading space.
        Run(1.9f);
        Assert.True(shop.p_thnk.activeSelf);
        Run(0.2f);
        Assert.False(shop.p_thnk.activeSelf);
        Assert.True(shop.unlock.activeSelf);
        Assert.True(shop.select.activeSelf);
        Assert.False(shop.Buy.activeSelf);
        Assert.Equal(" 700", shop.cointxt.text);
    }

    [Fact]
    public void TooLittleCashShowsLowBalanceForTwoSecondsAndSpendsNothing()
    {
        // 900 is short of the page-four gun's price, so m5 stays 0. The popup hides after two
        // seconds and the gun stays locked.
        weaponStore shop = Shop(4, 900);
        shop.Buy_Gun();
        Assert.True(shop.lowbal.activeSelf);
        Assert.Equal(900, PlayerPrefs.GetInt("total_Cash"));
        Assert.Equal(0, PlayerPrefs.GetInt("m5"));
        Run(2.1f);
        Assert.False(shop.lowbal.activeSelf);
        Assert.True(shop.locked.activeSelf);
    }

    [Fact]
    public void ArrowsHideAtTheFirstAndLastPageAndSelectLoadsLevels()
    {
        weaponStore shop = Shop(1, 0);
        Assert.False(shop.left.activeSelf);
        Assert.True(shop.right.activeSelf);
        // Five presses from page one reach page six, the sniper, where the right arrow hides and
        // the left shows.
        for (int i = 0; i < 5; i++) shop.Right();
        Run(0.1f);
        Assert.Equal(6, weaponStore.counter);
        Assert.True(shop.Sniper.activeSelf);
        Assert.False(shop.right.activeSelf);
        Assert.True(shop.left.activeSelf);

        shop.Select();
        Run(0.1f);
        Assert.Equal("Levels", ActiveScene);
    }
}
