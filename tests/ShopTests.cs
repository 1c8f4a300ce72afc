/*
 * Checks the glasses, tattoo, cloth, boots and hair shops against a main menu the constructor
 * builds with 300 gold and 40 money. Each test registers item prefabs under a Resources folder,
 * marks some owned through prefs, opens a shop with Open, then swipes slots and buys. Ownership
 * keys differ: the item name for glasses and tattoos, name plus Store for cloth and boots, Hair
 * plus position for hairs. A purchase the balance cannot cover is expected to change nothing.
 */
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

    /// <summary>
    /// Registers a ClothScript prefab at folder/name; money makes its price payable in Money
    /// instead of Gold.
    /// </summary>
    ClothScript Cloth(string folder, string name, int price, bool money)
    {
        ClothScript c = Fill.Item<ClothScript>(folder, name);
        c.ClothName = name;
        c.Price = price;
        c.RealMoney = money;
        return c;
    }

    /// <summary>
    /// The shops differ in type but share these field names, so the menu's gold and money displays
    /// are linked by reflection; activation plus one frame lets the shop start.
    /// </summary>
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
        // Glasses 7 is owned, so slot 0 first offers Glasses 8 for 250 gold and, after SwipeR,
        // Glasses 9 for 50 money with its gold price hidden.
        Cloth("GlassesPrefab", "Glasses 7", 100, false);
        Cloth("GlassesPrefab", "Glasses 8", 250, false);
        Cloth("GlassesPrefab", "Glasses 9", 50, true);
        ObscuredPrefs.SetInt("Glasses 7", 1);
        BuyGlasses shop = Open(Fill.Script<BuyGlasses>("GlassesShop"));
        Assert.Equal("250", shop.Gold_Price_Text[0].text);
        shop.SwipeR(0);
        Assert.Equal("50", shop.Money_Price_Text[0].text);
        Assert.False(shop.Gold_Price_Text[0].gameObject.activeSelf);

        // 40 money cannot pay 50, so nothing changes; back on Glasses 8, 300 - 250 leaves 50 gold,
        // shown on the menu, and one offer remains.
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
    public void TattooShopBuysUnderTheTattoosNameAndBeepsWhenShort()
    {
        // Tattoo 0 is owned, so Tattoo 1 at 30 money comes first; 20 money only beeps, 40 leaves
        // 10, and Tattoo 2 at 500 then fails against 300 gold.
        Cloth("TattoosPrefab", "Tattoo 0", 10, false);
        Cloth("TattoosPrefab", "Tattoo 1", 30, true);
        Cloth("TattoosPrefab", "Tattoo 2", 500, false);
        ObscuredPrefs.SetInt("Tattoo 0", 1);
        BuyTattoos shop = Fill.Script<BuyTattoos>("TattooShop");
        AudioSource beep = shop.BeepSoundGO.AddComponent<AudioSource>();
        shop.BeepSoundGO.AddComponent<PlaySingleSound>();
        Open(shop);
        Assert.Equal("30", shop.Money_Price_Text[0].text);
        ObscuredPrefs.SetInt("Money", 20);
        shop.BuyClothScript(0);
        Assert.Equal(1, beep.playCount);
        Assert.Equal(0, ObscuredPrefs.GetInt("Tattoo 1"));
        ObscuredPrefs.SetInt("Money", 40);
        shop.BuyClothScript(0);
        Assert.Equal(10, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Tattoo 1"));
        Assert.Equal("500", shop.Gold_Price_Text[0].text);
        shop.BuyClothScript(0);
        Assert.Equal(300, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(0, ObscuredPrefs.GetInt("Tattoo 2"));
        Assert.Equal(2, beep.playCount);
    }

    [Fact]
    public void ClothShopBuysIntoTheStoreKeyAndWearsTheClothsNumber()
    {
        // Cloth0 to Cloth2 cost 100, 200 and 300 gold, Cloth5 costs 30 money, and Cloth0 is owned,
        // so the slot opens on Cloth1 at 200.
        for (int i = 0; i < 3; i++) Cloth("ClothPrefabs", "Cloth" + i, 100 * (i + 1), false);
        Cloth("ClothPrefabs", "Cloth5", 30, true);
        ObscuredPrefs.SetInt("Cloth0Store", 1);
        BuyCloth shop = Open(Fill.Script<BuyCloth>("ClothShop"));
        Assert.Equal("200", shop.Gold_Price_Text[0].text);
        shop.SwipeR(0);
        Assert.Equal("300", shop.Gold_Price_Text[0].text);
        // Cloth2 spends all 300 gold, sets Cloth2Store and stores 2 as Cloth; Cloth5 then leaves
        // 10 money and stores 5, and Cloth1 fails with no gold.
        shop.BuyClothScript(0);
        Assert.Equal(0, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Cloth2Store"));
        Assert.Equal(2, ObscuredPrefs.GetInt("Cloth"));
        Assert.Equal("30", shop.Money_Price_Text[0].text);
        shop.BuyClothScript(0);
        Assert.Equal(10, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(5, ObscuredPrefs.GetInt("Cloth"));
        Assert.Equal("200", shop.Gold_Price_Text[0].text);
        shop.BuyClothScript(0);
        Assert.Equal(0, ObscuredPrefs.GetInt("Cloth1Store"));
    }

    [Fact]
    public void BootsShopBuysNormalPairsWithGoldAndSpecialOnesWithMoney()
    {
        // Boots 0 to 31 cost 100 + i gold with curve 5 and power 7; Boots 32 and 33 cost 40 money
        // with curve 30 and power 25.
        for (int i = 0; i < 34; i++)
        {
            SuperBall b = Fill.Item<SuperBall>("BootsPrefab", "Boots" + i);
            b.TextureName = "Boots" + i;
            b.Price = i < 32 ? 100 + i : 40;
            b.MoneyBuyBool = i >= 32;
            b.CurveInt = i < 32 ? 5 : 30;
            b.Speed = i < 32 ? 7 : 25;
        }
        ObscuredPrefs.SetInt("Boots0Store", 1);
        BuyBoots shop = Open(Fill.Script<BuyBoots>("BootsShop"));
        Assert.Equal("101", shop.Gold_Price_Text[0].text);
        Assert.Equal("40", shop.Money_Price_Text[1].text);
        Assert.Equal("Curve: 30 %", shop.Ball_Accuracy_Text[1].text);
        Assert.Equal("Power: 25 %", shop.Ball_Power_Text[1].text);
        Assert.Equal("Power: 7 %", shop.Ball_Power_Text[0].text);
        // Boots0 is owned, so slot 0 shows Boots1 at 101; swiping left reaches Boots31 at 131, and
        // buying it leaves 300 - 131 = 169.
        shop.SwipeL(0);
        Assert.Equal("131", shop.Gold_Price_Text[0].text);
        Assert.Equal("Curve: 5 %", shop.Ball_Accuracy_Text[0].text);
        shop.BuySuperBall(0);
        Assert.Equal(169, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Boots31Store"));
        // Slot 1 holds the money boots: Boots32 takes all 40 money, so Boots33 cannot be bought.
        shop.BuySuperBall(1);
        Assert.Equal(0, ObscuredPrefs.GetInt("Money"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Boots32Store"));
        shop.BuySuperBall(1);
        Assert.Equal(0, ObscuredPrefs.GetInt("Boots33Store"));

        for (int i = 0; i < 32; i++) ObscuredPrefs.SetInt("Boots" + i + "Store", 1);
        Assert.Equal("Curve: 30 %", Open(Fill.Script<BuyBoots>("SoldOutShop")).Ball_Accuracy_Text[1].text);
    }

    [Fact]
    public void HairShopOffersEveryUnownedHairAndBuysAHairAndItsTwinForTheOtherHead()
    {
        // Owned: hairs 1 to 18, position 30 and the both-genders hair at 31; two hairs are
        // offered, the girl's at 50 first with the female icon.
        BuyHairs shop = HairShop();
        for (int i = 1; i < 19; i++) ObscuredPrefs.SetInt("Hair" + i, 1);
        ObscuredPrefs.SetInt("Hair30", 1);
        HairScript both = Scenes.Make("HairBoth").AddComponent<HairScript>();
        both.BothGendersBool = true;
        both.HairPositionInt = 31;
        shop.AvaibleHairs_BOY.Add(both.gameObject);
        ObscuredPrefs.SetInt("Hair31", 1);
        Open(shop);
        Assert.Equal(2, shop.AllAvaibleHairs.Count);
        Assert.Equal("50", shop.Gold_Price_Text[0].text);
        Assert.True(shop.FemaleIconGO.activeSelf);
        // SwipeR moves to boy Hair19 at 119; buying it leaves 181 gold and also sets Hair43, the
        // key of the girl hair.
        shop.SwipeR(0);
        Assert.Equal("119", shop.Gold_Price_Text[0].text);
        Assert.True(shop.MaleIconGO.activeSelf);
        shop.BuyHairScript(0);
        Assert.Equal(181, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Hair19"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Hair43"));
        Assert.Equal("50", shop.Gold_Price_Text[0].text);
        // With 49 gold the 50-gold hair stays unbought; a new shop with these prefs offers
        // nothing.
        ObscuredPrefs.SetInt("Gold", 49);
        shop.BuyHairScript(0);
        Assert.Equal(49, ObscuredPrefs.GetInt("Gold"));

        Assert.Empty(Open(HairShop()).AllAvaibleHairs);
    }

    /// <summary>Boy hairs 0 to 19 at their own positions, girl hairs at positions 30 and 43.</summary>
    static BuyHairs HairShop()
    {
        BuyHairs shop = Fill.Script<BuyHairs>("HairShop");
        for (int i = 0; i < 22; i++)
        {
            HairScript hair = Scenes.Make("Hair" + i).AddComponent<HairScript>();
            hair.gameObject.AddComponent<MeshRenderer>().materials = new[] { new Material() };
            hair.BoyBool = i < 20;
            hair.HairPositionInt = i < 20 ? i : new[] { 30, 43 }[i - 20];
            hair.Price = i < 20 ? 100 + i : 50;
            (hair.BoyBool ? shop.AvaibleHairs_BOY : shop.AvaibleHairs_GIRL).Add(hair.gameObject);
        }
        return shop;
    }
}
