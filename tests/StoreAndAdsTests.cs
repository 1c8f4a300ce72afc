/*
 * Tests exercise the in-app store and the ad components against test doubles of Unity Purchasing,
 * Google Mobile Ads and Unity Ads, checking results only through ObscuredPrefs values, Text
 * contents, active flags and SceneManager counters. Each scene is built in code with Scenes.Make,
 * and Host.Frame or Host.RunFrames is run before any assertion that depends on start-up work.
 * Purchases are completed through UnityPurchasing.CompletePurchaseForTest, and video outcomes are
 * chosen beforehand with Advertisement.nextResult. The NoCommercial pref is set to 1 within tests
 * to check that ads are suppressed.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class StoreAndAdsTests : SceneTest
{
    [Fact]
    public void APurchaseIsAnsweredUnpaidAndOnlyACompletedOneCredits()
    {
        // The first IAPManager gets a frame so its start-up code runs before a second manager on
        // another object issues the purchase.
        Scenes.Make("IAP").AddComponent<IAPManager>();
        Host.Frame();
        ObscuredPrefs.SetInt("Gold", 100);
        // This purchase is expected to fail, so the gold stays at the seeded 100, a failure line
        // naming the product is logged and no scene is loaded.
        new GameObject("Buyer").AddComponent<IAPManager>().BuyConsumable("gold1500");
        Assert.Equal(100, ObscuredPrefs.GetInt("Gold"));
        Assert.Contains(Debug.logs, l => l.StartsWith("OnPurchaseFailed: FAIL. Product: 'gold1500'"));
        Assert.Equal(0, SceneManager.loadCount);

        // Each completed purchase should credit its product. Gold goes from 100 to 100 + 1500 =
        // 1600, and the test expects one scene load per completed purchase, which gives four
        // loads.
        Assert.Equal(PurchaseProcessingResult.Complete, UnityPurchasing.CompletePurchaseForTest("gold1500"));
        UnityPurchasing.CompletePurchaseForTest("money50");
        UnityPurchasing.CompletePurchaseForTest("normalspin");
        UnityPurchasing.CompletePurchaseForTest("addfree");
        Assert.Equal(1600, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(50, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(1, ObscuredPrefs.GetInt("SpinsBoughtNormal"));
        Assert.Equal(1, ObscuredPrefs.GetInt("NoCommercial"));
        Assert.Equal(4, SceneManager.loadCount);
    }

    [Fact]
    public void MenuShowsTheBannerAndGameSceneLoadsAnInterstitialUnlessAdFree()
    {
        // The banner and interstitial are static, so they are cleared first to keep state from
        // another test from reaching the assertions.
        CommercialOn.bannerViewTop = null;
        CommercialOn.FullScreenVideointerstitial = null;
        GameObject hud = Scenes.Make("Hud");
        // The Hud rectangle starts at y 1000. The menu banner should move it down by 1920 / 14.25,
        // about 134.737, which puts it near 865.263, compared to three decimal places.
        hud.AddComponent<RectTransform>().position = new Vector3(0, 1000, 0);
        hud.AddComponent<RepositionBanner>();
        Scenes.Make("Menu").AddComponent<CommercialOn>();
        Host.Frame();
        Assert.True(CommercialOn.bannerViewTop.Loaded && CommercialOn.bannerViewTop.Shown);
        Assert.Equal(1000 - 1920 / 14.25f, hud.GetComponent<RectTransform>().position.y, 3);

        // A CommercialOn with IngameBool set stands for the game scene. The test expects it to
        // hide the menu banner and to have an interstitial loaded.
        Scenes.Make("Game").AddComponent<CommercialOn>().IngameBool = true;
        Host.Frame();
        Assert.False(CommercialOn.bannerViewTop.Shown);
        Assert.True(CommercialOn.FullScreenVideointerstitial.IsLoaded());

        // With NoCommercial set to 1 and the interstitial cleared, neither the menu nor the game
        // component may create one, and an explicit ShowFullscreen call must not create one
        // either.
        ObscuredPrefs.SetInt("NoCommercial", 1);
        CommercialOn.FullScreenVideointerstitial = null;
        Scenes.Make("Menu2").AddComponent<CommercialOn>();
        CommercialOn game = Scenes.Make("Game2").AddComponent<CommercialOn>();
        game.IngameBool = true;
        Host.Frame();
        Assert.False(CommercialOn.bannerViewTop.Shown);
        Assert.Null(CommercialOn.FullScreenVideointerstitial);
        game.ShowFullscreen();
        Assert.Null(CommercialOn.FullScreenVideointerstitial);
    }

    [Fact]
    public void IngameCommercialsShowAnInterstitialUnlessAdFree()
    {
        IngameCommercials ads = Scenes.Make("Ads").AddComponent<IngameCommercials>();
        // A single request should show the interstitial once. After the ad-free pref is set and
        // the static is cleared, a second request must leave it null.
        ads.RequestFullScreenCommercial();
        Assert.Equal(1, IngameCommercials.FullScreenInterstitial.ShownCount);
        ObscuredPrefs.SetInt("NoCommercial", 1);
        IngameCommercials.FullScreenInterstitial = null;
        ads.RequestFullScreenCommercial();
        Assert.Null(IngameCommercials.FullScreenInterstitial);
    }

    /// <summary>
    /// Holds the three components that the video tests read, all of them built together by
    /// BuildAdScene.
    /// </summary>
    class AdScene
    {
        public UnityTestAd Ads;
        public StartScript Score;
        public GlobalGoldScript Gold;
    }

    static AdScene BuildAdScene()
    {
        AdScene s = new AdScene();
        GameObject go = Scenes.Make("Ads");
        s.Ads = go.AddComponent<UnityTestAd>();
        go.AddComponent<LoadLevel>();
        // RollBorder and ThankYou start inactive, so the assertions can tell when a reward flow
        // turns them on or off.
        s.Ads.RollBorderGO = Scenes.Make("RollBorder", null, false);
        s.Ads.RollBorderGO.AddComponent<AudioSource>();
        s.Ads.RollBorderGO.AddComponent<PlaySingleSound>();
        s.Ads.VideoCommercialsThankYouBorder = Scenes.Make("ThankYou", null, false);
        s.Ads.VideoCommercialThankYouGoldText = Scenes.MakeText("ThankYouGold");
        s.Ads.Gold_Text = Scenes.MakeText("GoldText");
        s.Ads.Gold_Text.gameObject.AddComponent<Animator>();
        s.Gold = Scenes.Make("GlobalGold").AddComponent<GlobalGoldScript>();
        s.Gold.gameObject.AddComponent<Text>();
        s.Ads.GlobalGoldText = s.Gold.gameObject;
        s.Ads.StartGO = Scenes.Make("StartGO");
        s.Score = s.Ads.StartGO.AddComponent<StartScript>();
        s.Score.ExtraBorderGO = Scenes.Make("ExtraBorder");
        s.Score.GameOverGO = Scenes.Make("GameOver", null, false);
        // With time and balls at zero, the extra-time reward can be checked against exact values,
        // and a skipped video leaves TimeLeft at 0.
        s.Score.TimeLeft = 0;
        s.Score.BallsLeft = 0;
        return s;
    }

    [Fact]
    public void FinishedVideosPayGoldAndGrantExtraTimeAndBall()
    {
        AdScene s = BuildAdScene();
        // Two frames are run before the test expects Unity Ads to be initialized and the component
        // to report ready.
        Host.RunFrames(2);
        Assert.True(Advertisement.isInitialized && s.Ads.IsReadyBool);

        s.Ads.ShowUnityVideoIngame();
        int gold = ObscuredPrefs.GetInt("Gold");
        // The test accepts either 25 or 75 gold as the reward, and the same number must appear in
        // the thank-you text with the thank-you border shown.
        Assert.True(gold == 25 || gold == 75);
        Assert.Equal(gold.ToString(), s.Ads.VideoCommercialThankYouGoldText.text);
        Assert.True(s.Ads.VideoCommercialsThankYouBorder.activeSelf);

        // The gold reward video adds exactly 10, updates the global gold Text to match and opens
        // RollBorder, which GetGoldFunc then closes again.
        s.Ads.ShowRewardVideoADSGold();
        Assert.Equal(gold + 10, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal((gold + 10).ToString(), s.Gold.GetComponent<Text>().text);
        Assert.True(s.Ads.RollBorderGO.activeSelf);
        s.Ads.GetGoldFunc();
        Assert.False(s.Ads.RollBorderGO.activeSelf);

        // The extra-time reward should set TimeLeft to 15 and BallsLeft to 1, hide the extra
        // border and leave the round going.
        s.Ads.ShowRewardVideoADS();
        Assert.Equal(15f, s.Score.TimeLeft);
        Assert.Equal(1, s.Score.BallsLeft);
        Assert.False(s.Score.ExtraBorderGO.activeSelf);
        Assert.False(s.Score.GameOverBool);

        s.Ads.UnlockGym();
        Assert.Equal("Training", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void ASkippedVideoEndsTheRoundAndGrantsNothing()
    {
        AdScene s = BuildAdScene();
        // With IngameComOn set, the in-game video path is taken. The test also expects
        // Advertisement.testMode to be off after the show.
        s.Ads.IngameComOn = true;
        Host.RunFrames(2);
        // A skipped result must pay no gold, load no Training scene and add no time, and must end
        // the round with the game-over object shown.
        Advertisement.nextResult = ShowResult.Skipped;
        s.Ads.ShowUnityVideoIngame();
        Assert.False(Advertisement.testMode);
        s.Ads.UnlockGym();
        s.Ads.ShowRewardVideoADS();
        Assert.Equal(0, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(0, SceneManager.loadCount);
        Assert.True(s.Score.GameOverBool);
        Assert.True(s.Score.GameOverGO.activeSelf);
        Assert.Equal(0f, s.Score.TimeLeft);

        ObscuredPrefs.SetInt("NoCommercial", 1);
        Advertisement.nextResult = ShowResult.Finished;
        // The shown counter is saved so the test can check that, once ad-free is set, even a
        // result set to Finished triggers no further show.
        int shown = Advertisement.shownCount;
        s.Ads.ShowUnityVideoIngame();
        Assert.Equal(shown, Advertisement.shownCount);
    }

    [Fact]
    public void UnityAdsInitializerInitializesAndShowsAVideo()
    {
        UnityAdsInitializer ads = Scenes.Make("Init").AddComponent<UnityAdsInitializer>();
        Host.Frame();
        Assert.True(Advertisement.isInitialized);
        // A failed result still counts as one show and is expected to log the error text exactly.
        Advertisement.nextResult = ShowResult.Failed;
        ads.ShowVideoAds();
        Assert.Equal(1, Advertisement.shownCount);
        Assert.Contains("Error: Video failed to show.", Debug.logs);
    }
}
