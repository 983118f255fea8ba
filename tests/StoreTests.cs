/*
 * Checks the gun store bought with TotalScore: a purchase spends the price and unlocks the gun, a
 * short balance opens a popup, and the gun-four view buys nothing. Escape and next change scenes.
 */
using UnityEngine;
using Xunit;

public class StoreTests : Play
{
    static Store Shop(int score)
    {
        Host.SetScenes("Store", "Main_Menue", "Levels");
        PlayerPrefs.SetInt("TotalScore", score);
        Add<AdsManager>("Ads");
        var store = Add<Store>("Store");
        Off(store.purchasesccessfully, store.unAableToPurchase);
        Run(0.1f);
        return store;
    }

    [Fact]
    public void BuyingGunThreeSpendsItsPriceAndUnlocksIt()
    {
        // 4000 minus gun three's price leaves 1000, so that gun costs 3000. The success popup
        // shows at once and hides after about two seconds.
        Store store = Shop(4000);
        store.Gun3();
        Run(0.1f);
        Assert.True(store.buy.activeSelf);

        store.btn_buy();
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalScore"));
        Assert.True(store.purchasesccessfully.activeSelf);
        Run(0.1f);
        Assert.True(store.unlockd.activeSelf);
        Assert.False(store.locked.activeSelf);
        Assert.Equal("1000", store.TotalCoins.text);
        Run(2f);
        Assert.False(store.purchasesccessfully.activeSelf);
    }

    [Fact]
    public void TooLittleOpensThePopup()
    {
        // 1000 is short of gun two's price, so the popup opens, TotalScore is unchanged and gun2
        // stays 0.
        Store store = Shop(1000);
        store.Gun2();
        Run(0.1f);
        store.btn_buy();
        Assert.True(store.unAableToPurchase.activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun2"));
    }

    [Fact]
    public void GunFourShownBuysNothing()
    {
        // Showing gun four replaces the gun-two selection and hides the buy button. btn_buy then
        // spends nothing and leaves gun2 at 0.
        Store store = Shop(4000);
        store.Gun2();
        Run(0.1f);
        store.Gun4();
        Run(0.1f);
        Assert.False(store.buy.activeSelf);
        store.btn_buy();
        Assert.Equal(4000, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(0, PlayerPrefs.GetInt("gun2"));
    }

    [Fact]
    public void EscapeLoadsTheMainMenu()
    {
        Shop(0);
        Host.Key(KeyCode.Escape);
        Run(0.1f);
        Assert.Equal("Main_Menue", ActiveScene);
    }

    [Fact]
    public void NextSetsStoreCheckAndLoadsLevels()
    {
        // storeCheck starts false and is set by next before Levels loads.
        Store store = Shop(0);
        Assert.False(Store.storeCheck);
        store.next();
        Run(0.1f);
        Assert.True(Store.storeCheck);
        Assert.Equal("Levels", ActiveScene);
    }
}
