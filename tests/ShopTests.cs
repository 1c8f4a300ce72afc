using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest
{
    readonly Scenes.MainMenu menu;

    public ShopTests()
    {
        ObscuredPrefs.SetInt("FirstTimeInt1", 1);
        ObscuredPrefs.SetInt("Gold", 300);
        ObscuredPrefs.SetInt("Money", 40);
        menu = Scenes.BuildMainMenu();
        Host.Frame();
    }

    ClothScript Cloth(string folder, string name, int price, bool money)
    {
        ClothScript c = Fill.Item<ClothScript>(folder, name);
        c.ClothName = name;
        c.Price = price;
        c.RealMoney = money;
        return c;
    }

    T Open<T>(T shop) where T : Component
    {
        typeof(T).GetField("Global_Gold_GO").SetValue(shop, menu.Gold.gameObject);
        typeof(T).GetField("Global_Money_GO").SetValue(shop, menu.Money.gameObject);
        shop.gameObject.SetActive(true);
        Host.Frame();
        return shop;
    }

    [Fact]
    public void GlassesShopShowsUnownedPricesAndBuysWithGoldOrMoney()
    {
        Cloth("GlassesPrefab", "Glasses 7", 100, false);
        Cloth("GlassesPrefab", "Glasses 8", 250, false);
        Cloth("GlassesPrefab", "Glasses 9", 50, true);
        ObscuredPrefs.SetInt("Glasses 7", 1);
        BuyGlasses shop = Open(Fill.Script<BuyGlasses>("GlassesShop"));
        Assert.Equal("250", shop.Gold_Price_Text[0].text);
        shop.SwipeR(0);
        Assert.Equal("50", shop.Money_Price_Text[0].text);
        Assert.False(shop.Gold_Price_Text[0].gameObject.activeSelf);

        shop.BuyClothScript(0);
        Assert.Equal(40, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Glasses 9"));
        shop.SwipeL(0);
        shop.BuyClothScript(0);
        Assert.Equal(50, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal("50", menu.Gold.GetComponent<Text>().text);
        Assert.Equal(1, ObscuredPrefs.GetInt("Glasses 8"));
        Assert.Single(shop.AvaibleGlasses_US);
    }

    [Fact]
    public void TattooShopBuysUnderTheTattoosName()
    {
        Cloth("TattoosPrefab", "Tattoo 0", 10, false);
        Cloth("TattoosPrefab", "Tattoo 1", 30, true);
        Cloth("TattoosPrefab", "Tattoo 2", 500, false);
        ObscuredPrefs.SetInt("Tattoo 0", 1);
        BuyTattoos shop = Open(Fill.Script<BuyTattoos>("TattooShop"));
        Assert.Equal("30", shop.Money_Price_Text[0].text);
        shop.BuyClothScript(0);
        Assert.Equal(10, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Tattoo 1"));
        Assert.Equal("500", shop.Gold_Price_Text[0].text);
        shop.BuyClothScript(0);
        Assert.Equal(300, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Tattoo 2"));
    }

    [Fact]
    public void ClothShopBuysIntoTheStoreKey()
    {
        for (int i = 0; i < 3; i++) Cloth("ClothPrefabs", "Item0" + i, 100 * (i + 1), false);
        ObscuredPrefs.SetInt("Item00Store", 1);
        BuyCloth shop = Open(Fill.Script<BuyCloth>("ClothShop"));
        Assert.Equal("200", shop.Gold_Price_Text[0].text);
        shop.SwipeR(0);
        Assert.Equal("300", shop.Gold_Price_Text[0].text);
        shop.BuyClothScript(0);
        Assert.Equal(0, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Item02Store"));
        Assert.Equal("200", shop.Gold_Price_Text[0].text);
        shop.BuyClothScript(0);
        Assert.Equal(0, ObscuredPrefs.GetInt("Item01Store"));
    }

    [Fact]
    public void BootsShopBuysNormalPairsWithGoldAndSpecialOnesWithMoney()
    {
        for (int i = 0; i < 34; i++)
        {
            SuperBall b = Fill.Item<SuperBall>("BootsPrefab", "Boots" + i);
            b.TextureName = "Boots" + i;
            b.Price = i < 32 ? 100 + i : 40;
            b.MoneyBuyBool = i >= 32;
            b.CurveInt = 5;
            b.Speed = 7;
        }
        ObscuredPrefs.SetInt("Boots0Store", 1);
        BuyBoots shop = Open(Fill.Script<BuyBoots>("BootsShop"));
        Assert.Equal("101", shop.Gold_Price_Text[0].text);
        Assert.Equal("40", shop.Money_Price_Text[1].text);
        shop.SwipeL(0);
        Assert.Equal("131", shop.Gold_Price_Text[0].text);
        Assert.Equal("Curve: 5 %", shop.Ball_Accuracy_Text[0].text);
        shop.BuySuperBall(0);
        Assert.Equal(169, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Boots31Store"));
        shop.BuySuperBall(1);
        Assert.Equal(0, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Boots32Store"));
        shop.BuySuperBall(1);
        Assert.Equal(0, ObscuredPrefs.GetInt("Boots33Store"));
    }

    [Fact]
    public void HairShopBuysAHairAndItsTwinForTheOtherHead()
    {
        BuyHairs shop = Fill.Script<BuyHairs>("HairShop");
        for (int i = 0; i < 5; i++)
        {
            HairScript boy = Scenes.Make("BoyHair" + i).AddComponent<HairScript>();
            boy.gameObject.AddComponent<MeshRenderer>().materials = new[] { new Material() };
            boy.BoyBool = true;
            boy.HairPositionInt = new[] { 0, 1, 3, 19, 5 }[i];
            boy.Price = new[] { 0, 80, 90, 120, 60 }[i];
            shop.AvaibleHairs_BOY.Add(boy.gameObject);
        }
        ObscuredPrefs.SetInt("Hair1", 1);
        Open(shop);
        Assert.Equal("60", shop.Gold_Price_Text[0].text);
        Assert.True(shop.MaleIconGO.activeSelf);
        shop.SwipeL(0);
        Assert.Equal("120", shop.Gold_Price_Text[0].text);
        shop.BuyHairScript(0);
        Assert.Equal(180, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Hair19"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Hair43"));
        Assert.Equal("60", shop.Gold_Price_Text[0].text);
        ObscuredPrefs.SetInt("Gold", 59);
        shop.BuyHairScript(0);
        Assert.Equal(59, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Hair5"));
    }
}
