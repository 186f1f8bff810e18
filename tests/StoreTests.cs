/*
 * Tests the purchaser. Store.pays decides whether a buy succeeds: an unpaid buy logs a
 * PaymentDeclined failure and adds no coins, while paid buys add their packs and report the
 * coin-purchase achievement. A purchaser used before Start logs "Not initialized". After Start, an
 * unknown product id is logged, and restore only goes ahead when the platform is iPhone.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class StoreTests : Play
{
    [Fact]
    public void UnpaidBuyLogsTheFailure_PaidPacksAddTheirCoins()
    {
        Start();
        Run("tap SOME_COINS");
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'some_coins', PurchaseFailureReason: PaymentDeclined", Output);
        Assert.Equal(0, Coins);
        Store.pays = true;
        Run("tap SOME_COINS");
        // some_coins adds 5000; the bronze, silver and gold packs together add 145000, for a total
        // of 150000.
        Assert.Equal(5000, Coins);
        Assert.Contains("[Social] ACHIEVEMENT_ID_COIN_PURCHASE: 100%", Output);
        Run("tap BRONZE_PACK", "tap SILVER_PACK", "tap GOLD_PACK");
        Assert.Equal(150000, Coins);
    }

    [Fact]
    public void BeforeInitialisationFails_UnknownProductIsLogged_RestoreOnlyOnApple()
    {
        // Created before Start, so the store is not initialised yet and both calls only log a
        // failure.
        var purchaser = (Purchaser)new GameObject("Purchaser").AddComponent(typeof(Purchaser));
        purchaser.Buy5000Coins();
        purchaser.RestorePurchases();
        Assert.Contains("BuyProductID FAIL. Not initialized.", Output);
        Assert.Contains("RestorePurchases FAIL. Not initialized.", Output);
        Start();
        // Calls ProcessPurchase directly with an id that no button sends.
        Purchaser.Instance.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = new Product { definition = new ProductDefinition { id = "other" } } });
        Assert.Contains("ProcessPurchase: FAIL. Unrecognized product: 'other'", Output);
        Run("tap RestorePurchases");
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", Output);
        // Application.platform can be set here; on iPhone, restore continues.
        Application.platform = RuntimePlatform.IPhonePlayer;
        Run("tap RestorePurchases");
        Assert.Contains("RestorePurchases continuing: True", Output);
    }

    [Fact]
    public void MenuManagerPlay_AsksForLevel_1_WhichTheBuildDoesNotHold()
    {
        Start();
        ((MenuManager)new GameObject("Menu").AddComponent(typeof(MenuManager))).PLAY();
        // After a short wait the host logs that Level_1 is not in the build, and the select
        // scene's manager is still found.
        Run("wait 0.02");
        Assert.Contains("[Scene] 'Level_1' couldn't be loaded: it is not in the build", Output);
        Assert.NotNull(Find("SelectCarManager"));
    }
}
