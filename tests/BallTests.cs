/*
 * Tests ball selection and purchase across the main menu, the swipe-through selector and the ball
 * shop, with all progress kept in ObscuredPrefs. A helper fills ball prefab items from a name,
 * price, currency flag and precision. The test then buys one ball with gold, fails and then
 * succeeds to buy another with money, and checks that a restarted selector and the shop read the
 * saved ownership and choice.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BallTests : SceneTest
{
    /// <summary>
    /// Money-priced balls also get MultiplierBool, and speed is always twice the precision, so one
    /// argument drives both stats.
    /// </summary>
    static void Ball(string name, int price, bool money, int prezission)
    {
        SuperBall b = Fill.Item<SuperBall>("BallsPrefab", name);
        b.BallName = name + " name";
        b.TextureName = name;
        b.Price = price;
        b.MoneyBuyBool = money;
        b.Prezission = prezission;
        b.Speed = prezission * 2;
        b.MultiplierBool = money;
    }

    [Fact]
    public void BallsAreChosenBoughtAndNoLongerOfferedOnceBought()
    {
        ObscuredPrefs.SetInt("Gold", 250);
        Scenes.MainMenu menu = Scenes.BuildMainMenu();
        Host.Frame();
        Ball("Ball00", 0, false, 5);
        Ball("Ball01", 100, false, 10);
        Ball("Ball02", 30, true, 3);
        SelectionBall select = Fill.Script<SelectionBall>("BallSelect");
        select.GlobalGoldGO = menu.Gold.gameObject;
        select.GlobalMoneyGO = menu.Money.gameObject;
        // A null stats window keeps selection from updating a totals panel the test doesn't build.
        select.TotalStatsGO = null;
        select.gameObject.SetActive(true);
        Host.Frame();
        // The label shows the first ball's Prezission of 5.
        Assert.Equal("Lob: 5%", select.Accuracy_Text.text);
        Assert.Equal("Ball00 name", ObscuredPrefs.GetString("BallName"));
        Assert.True(select.BallBorderUI.activeSelf);

        select.SwipeRight();
        Assert.Equal("100", select.Gold_Text.text);
        Assert.True(select.BallBorderUI_Locked.activeSelf);
        select.BuyCurrentBall();
        // 250 minus the price of 100 would be 150; the result of 200 fits the first-launch grant
        // of 50 gold that MenuTests shows running when FirstTimeInt1 is unset.
        Assert.Equal(200, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal("200", menu.Gold.GetComponent<Text>().text);
        Assert.Equal(1, ObscuredPrefs.GetInt("Ball01"));
        SelectionBall restarted = Fill.Script<SelectionBall>("BallSelectRestarted");
        restarted.TotalStatsGO = null;
        restarted.gameObject.SetActive(true);
        Host.Frame();
        // A fresh selector opens on the ball last saved, Ball01, so its precision of 10 is shown.
        Assert.Equal("Lob: 10%", restarted.Accuracy_Text.text);
        Assert.Equal("Ball01", ObscuredPrefs.GetString("BallTextureName"));

        select.SwipeRight();
        Assert.Equal("Ball02", ObscuredPrefs.GetString("BallTextureName"));
        // Selecting a money-priced ball saves its multiplier flag as 1.
        Assert.Equal(1, ObscuredPrefs.GetInt("BallMultiplier"));
        select.BuyCurrentBall();
        // Ball02 costs 30 money, more than the 25 the first launch grants, so the purchase is
        // refused and ownership stays 0.
        Assert.True(select.NotEnougMoney.activeSelf);
        Assert.Equal(0, ObscuredPrefs.GetInt("Ball02"));

        BuyBallScript shop = Fill.Script<BuyBallScript>("BallShop");
        shop.Special_Ball_Text = new[] { Scenes.MakeText("Special0"), Scenes.MakeText("Special1"), Scenes.MakeText("Special2") };
        shop.Global_Gold_GO = menu.Gold.gameObject;
        shop.Global_Money_GO = menu.Money.gameObject;
        shop.gameObject.SetActive(true);
        Host.Frame();
        // The shop lists only balls not yet owned: Ball00 comes from the first launch and Ball01
        // was just bought.
        Assert.Equal(new[] { "Ball02" }, shop.AvaibleBalls.ConvertAll(b => b.name));
        Assert.Equal("30", shop.Money_Price_Text.text);
        Assert.Equal("EXTRA MULTIPLIER", shop.Special_Ball_Text[0].text);
        ObscuredPrefs.SetInt("Money", 30);
        shop.BuyBall();
        Assert.Equal(0, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Ball02"));
        // The bought ball is saved as current by its index, 2.
        Assert.Equal(2, ObscuredPrefs.GetInt("YourCurrentBall"));
        // With every ball owned, the all-balls banner is shown.
        Assert.True(shop.YOU_GOT_ALL_BALLS.gameObject.activeSelf);
    }
}
