/*
 * Exercises the in-app store, the ads manager, rewarded videos and Android sharing through
 * scripted objects. It reads prefs, dialog states, and the store, ads and Android lines written to
 * Output. Shop wires a Purchaser to a GA_FREE_Demo02 menu and a truck_selection garage. In that
 * menu, m_Dialog9 appears on a granted purchase and m_Dialog10 on a failed one. Ads is the prefix
 * for setting InitializeAdsManager fields, and AdLines keeps only the ads lines in their order.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    // The store with the menu and garage it reports to (only their dialogs and texts are used).
    const string Shop = @"add menu GA_FREE_Demo02
        add garage truck_selection
        add shop Purchaser
        set shop.Purchaser.main menu
        set shop.Purchaser.car garage
        active menu false
        active garage false
        active menu.m_Dialog9 false
        active menu.m_Dialog10 false
        ";

    const string Ads = "set init.InitializeAdsManager.";

    string[] AdLines() { return Output.Where(l => l.StartsWith("[ads]")).ToArray(); }

    [Fact]
    public void ProcessedPurchasesAddCashOrRemoveAdsAndPricesShow()
    {
        // STORE_PRICES supplies store prices for this one Run and is cleared in finally, so later
        // tests see none. Clicking abc copies the four prices into Pack1 to Pack4.
        Environment.SetEnvironmentVariable("STORE_PRICES", "cash_500=$0.99;cash_1000=$1.99;cash_1500=$2.99;removeads=$1.49");
        try { Run(Shop + "frames 1\nclick shop.Purchaser.abc"); }
        finally { Environment.SetEnvironmentVariable("STORE_PRICES", null); }
        Assert.Equal("$0.99 $1.99 $2.99 $1.49", string.Join(" ", new[] { "Pack1", "Pack2", "Pack3", "Pack4" }
            .Select(p => Get<Text>("shop." + p).text)));

        Purchaser shop = Get<Purchaser>("shop");
        // ProcessPurchase is called directly here. cash_500 adds 500 to totalCash and shows it in
        // the garage CashText with m_Dialog9, and removeads sets RemoveAds. An unknown id such as
        // gems opens m_Dialog10 and leaves cash at 500.
        shop.ProcessPurchase(new PurchaseEventArgs(new Product("cash_500")));
        Assert.Equal(500, Pref("totalCash"));
        Assert.Equal("500", Get<Text>("garage.CashText").text);
        Assert.True(Active("menu.m_Dialog9"));
        Assert.False(Active("menu.m_Dialog10"));
        shop.ProcessPurchase(new PurchaseEventArgs(new Product("removeads")));
        Assert.Equal(1, Pref("RemoveAds"));
        shop.ProcessPurchase(new PurchaseEventArgs(new Product("gems")));
        Assert.True(Active("menu.m_Dialog10"));
        Assert.Equal(500, Pref("totalCash"));
    }

    [Fact]
    public void StoreDeclinesEveryPurchaseWithTheFailureDialog()
    {
        Run(Shop + "frames 1");
        // Each Buy button maps to a lower-case product id. With nothing paid, every purchase is
        // declined in click order, leaving m_Dialog10 up and cash at 0.
        foreach (string buy in new[] { "Consumable", "Cash500", "Cash1000", "Cash1500", "Removeads", "NonConsumable", "Subscription" })
            Run("click shop.Purchaser.Buy" + buy);
        Assert.Equal(new[] { "consumable", "cash_500", "cash_1000", "cash_1500", "removeads", "nonconsumable", "subscription" }
            .Select(id => "[store] purchase of " + id + " declined: unpaid"), Output.Where(l => l.StartsWith("[store]")));
        Assert.True(Active("menu.m_Dialog10"));
        Assert.False(Active("menu.m_Dialog9"));
        Assert.Equal(0, Pref("totalCash"));
    }

    [Fact]
    public void RestoreRefusedBeforeTheStoreStartsAndOffApple()
    {
        // Before the first frame the store is not initialized. After it, the default Android
        // platform refuses restore as unsupported, and only IPhonePlayer lets restore continue.
        Run(Shop + "click shop.Purchaser.RestorePurchases");
        Assert.Contains("RestorePurchases FAIL. Not initialized.", Output);
        Run("frames 1\nclick shop.Purchaser.RestorePurchases");
        Assert.Contains("RestorePurchases FAIL. Not supported on this platform. Current = Android", Output);
        Assert.DoesNotContain("RestorePurchases started ...", Output);
        Run("set Application.platform IPhonePlayer\nclick shop.Purchaser.RestorePurchases");
        Assert.Contains(Output, l => l.StartsWith("RestorePurchases continuing: True"));
    }

    [Fact]
    public void AdsStartAndEachKindShows()
    {
        // InitializeAdsManager creates the AdsManager object that the clicks target, taking its
        // ids one field at a time. The first expected line is the banner shown at Top on start,
        // before any click. The two Heyzap interstitial clicks give a single line.
        Run("add init InitializeAdsManager\n" + Ads + "myHeyzapPublisherID hz\n" + Ads + "myAdmobAppID app\n"
            + Ads + "myAdmobBannerID banner\n" + Ads + "myAdmobRectBannerID rect\n" + Ads + "myAdmobIntersID inters\n"
            + Ads + "myUnityGameID unity\n" + Ads + "myBannerPosition Top\nframes 1");
        foreach (string ad in new[] { "ShowAdmobInterstitial", "ShowAdmobRectBanner", "HideAllAdsExclBanner", "HideAdmobBanner",
            "DestroyAdmobBanner", "ShowAdmobBanner", "ShowHeyzapInterstitial", "ShowHeyzapInterstitial", "ShowHeyzapVideoAd",
            "ShowHeyzapRewardedVideoAd", "ShowUnityAds", "ShowMediationTestSuite" })
            Run("click AdsManager.AdsManager." + ad);
        Assert.Equal(new[] {
            "[ads] AdMob banner (Banner) shown at Top",
            "[ads] AdMob interstitial inters shown",
            "[ads] AdMob banner (Banner) hidden at Top",
            "[ads] AdMob banner (MediumRectangle) shown at TopRight",
            "[ads] AdMob banner (MediumRectangle) hidden at TopRight",
            "[ads] AdMob banner (Banner) shown at Top",
            "[ads] AdMob banner (Banner) hidden at Top",
            "[ads] Heyzap interstitial shown",
            "[ads] Heyzap video shown",
            "[ads] Heyzap rewarded video shown",
            "[ads] Unity Ads video shown",
            "[ads] Heyzap mediation test suite shown" }, AdLines());
    }

    [Fact]
    public void UnityAdsFallBackToAdMobThenHeyzap()
    {
        // With only a Heyzap id set, ShowUnityAds falls back through AdMob to Heyzap. Two calls
        // still yield just one interstitial line.
        Run("add init InitializeAdsManager\n" + Ads + "myHeyzapPublisherID hz\nframes 1\n"
            + "click AdsManager.AdsManager.ShowUnityAds\nclick AdsManager.AdsManager.ShowUnityAds");
        Assert.Equal(new[] { "[ads] Heyzap interstitial shown" }, AdLines());
    }

    [Fact]
    public void RemoveAdsSkipsStartingAdsAndLevelInterstitials()
    {
        // RemoveAds 1 stops the manager from creating AdsManager, so no ad line appears. Picking
        // level_2 still saves level 2.
        PlayerPrefs.SetInt("RemoveAds", 1);
        Run("add init InitializeAdsManager\n" + Ads + "myAdmobAppID app\n" + Ads + "myAdmobBannerID banner\n"
            + Ads + "myAdmobIntersID inters\nadd lvl LevelSelect\nframes 1\nclick lvl.LevelSelect.level_2");
        Assert.Null(Obj("AdsManager"));
        Assert.Empty(AdLines());
        Assert.Equal(2, Pref("level"));
    }

    [Fact]
    public void FinishedRewardedVideoUnlocksNextLevelAndPaysWhenWatched()
    {
        // With levelRain 2, finishing the rewarded video from Skip sets un_lock_Rain to 3 without
        // paying. The main menu load follows a frame later.
        PlayerPrefs.SetInt("levelRain", 2);
        Run("add init InitializeAdsManager\n" + Ads + "myUnityGameID unity\nadd pm PanalManager\nactive pm false\n"
            + "frames 1\nclick pm.PanalManager.Skip");
        Assert.Equal(3, Pref("un_lock_Rain"));
        Assert.Equal(0, Pref("totalCash"));
        Run("frames 1");
        Assert.Contains("load scene Main menu", Output);

        // With levelRain 0, Watchvideo pays 50 cash instead, leaves un_lock at 8, and loads the
        // main menu a second time.
        PlayerPrefs.SetInt("levelRain", 0);
        PlayerPrefs.SetInt("level", 5);
        PlayerPrefs.SetInt("un_lock", 8);
        Run("add menu GA_FREE_Demo02\nactive menu false\nclick menu.GA_FREE_Demo02.Watchvideo\nframes 1");
        Assert.Equal(50, Pref("totalCash"));
        Assert.Equal(8, Pref("un_lock"));
        Assert.Equal(2, Output.Count(l => l == "load scene Main menu"));
    }

    [Fact]
    public void ShareStartsTheAndroidShareSheet()
    {
        // shareText starts a SEND intent of type text/plain, with the game title as subject and
        // its store link as text.
        Run("add s nativesharing\nclick s.nativesharing.shareText");
        Assert.Contains("[android] startActivity Intent { act=android.intent.action.SEND typ=text/plain extras={"
            + "android.intent.extra.SUBJECT=Prado Car Adventure, android.intent.extra.TEXT="
            + "https://play.google.com/store/apps/details?id=com.example.prado.car.adventure&hl=en} }", Output);
    }
}
