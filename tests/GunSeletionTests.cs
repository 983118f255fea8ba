/*
 * Exercises the gun shop: buying with enough or too few coins, selecting owned and locked guns,
 * and the delayed Back sequence. Coins and cash are seeded in PlayerPrefs, and scene loads are
 * read back from ActiveScene after a Run.
 */
using UnityEngine;
using Xunit;

public class GunSeletionTests : Play
{
    /// <summary>
    /// Coins and 900 cash are stored before the shop is added, and the totals it shows later match
    /// these stored values.
    /// </summary>
    static GunSeletion Shop(int coins)
    {
        Host.SetScenes("Guns", "Game_Mode");
        PlayerPrefs.SetInt("TotalCoin", coins);
        PlayerPrefs.SetInt("total_Cash", 900);
        var shop = Add<GunSeletion>("Guns");
        Off(shop.sucessfullbuy, shop.UnabletoBuyPanel, shop.img);
        Run(0.1f);
        return shop;
    }

    [Fact]
    public void BuyingTheM5SpendsItsPriceAndShowsTheCash()
    {
        GunSeletion shop = Shop(2600);
        shop.M5s();
        Run(0.1f);
        Assert.Equal("2500", shop.gunsprizetext.text);
        Assert.True(shop.Lock.activeSelf);

        // 2600 coins less the M5's shown price of 2500 leaves 100, and the gun is saved as owned
        // with M5 = 1.
        shop.Buyguns();
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("M5"));
        Assert.True(shop.sucessfullbuy.activeSelf);
        Run(0.1f);
        Assert.True(shop.Unlock.activeSelf);
        Assert.Equal("100", shop.Totalcointext.text);
        Assert.Equal("900", shop.Totalcashtext.text);
        // The success panel is gone by 2.1 s after the purchase.
        Run(2f);
        Assert.False(shop.sucessfullbuy.activeSelf);
    }

    [Fact]
    public void TooFewCoinsOrSelectingALockedGunOpensTheUnableToBuyPanel()
    {
        GunSeletion shop = Shop(100);
        shop.Ak47s();
        Run(0.1f);
        shop.Buyguns();
        Assert.True(shop.UnabletoBuyPanel.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoin"));

        // After BackToP, selecting the unbought Ak47 brings up the unable-to-buy panel again.
        shop.BackToP();
        shop.select();
        Assert.True(shop.UnabletoBuyPanel.activeSelf);
        Assert.Equal("Guns", ActiveScene);
    }

    [Fact]
    public void SelectingAnOwnedGunLoadsTheGameMode()
    {
        GunSeletion shop = Shop(0);
        shop.Pistols();
        Run(0.1f);
        // The pistol counts as owned even with no coins, so select loads Game_Mode, which shows
        // after the next Run.
        shop.select();
        Run(0.1f);
        Assert.Equal("Game_Mode", ActiveScene);
    }

    [Fact]
    public void BackSetsPlyrAfterEightSeconds()
    {
        GunSeletion shop = Shop(0);
        shop.Back();
        Assert.True(shop.main_canvas.activeSelf);
        Assert.False(shop.shop_canvas.activeSelf);
        // The image shows by 6.1 s. plyr turns true between 7.9 s and 8.1 s, at which point the
        // image and the player clone go off.
        Run(6.1f);
        Assert.True(shop.img.activeSelf);
        Run(1.8f);
        Assert.False(GunSeletion.plyr);
        Run(0.2f);
        Assert.True(GunSeletion.plyr);
        Assert.False(shop.img.activeSelf);
        Assert.False(shop.playerclone.activeSelf);
    }
}
