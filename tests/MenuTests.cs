/*
 * Tests the main menu wallet and the spin wheel. A first launch grants gold, money and starting
 * items exactly once, and wallet texts group thousands with dots. Spending subtracts the given
 * amount and saves the new total. A bought spin is used up, steps through the wheel animation,
 * pays gold or money by slot, and plays a particle effect that is then cleaned up.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Reads the Text on the same object as the given component, which is how the menu shows each
    /// amount.
    /// </summary>
    static string Shown(Component c) { return c.GetComponent<Text>().text; }

    [Fact]
    public void FirstLaunchGrantsGoldMoneyAndItemsOnce()
    {
        Scenes.MainMenu menu = Scenes.BuildMainMenu();
        Host.RunFrames(2);
        Assert.Equal("50", Shown(menu.Gold));
        Assert.Equal("25", Shown(menu.Money));
        Assert.Equal(1, ObscuredPrefs.GetInt("Ball00"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Hair28"));
        Assert.Equal(6, ObscuredPrefs.GetInt("HairColorFemale"));

        Scenes.BuildMainMenu();
        Host.RunFrames(2);
        // A second menu build leaves the granted amounts as they are.
        Assert.Equal(50, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(25, ObscuredPrefs.GetInt("Money"));
    }

    [Fact]
    public void WalletDisplaysSeparateThousandsAndSpendingSavesTheNewTotal()
    {
        ObscuredPrefs.SetInt("FirstTimeInt1", 1);
        ObscuredPrefs.SetInt("Gold", 25000);
        ObscuredPrefs.SetInt("Money", 1234567);
        ObscuredPrefs.SetInt("Experience", 12345678);
        Scenes.MainMenu menu = Scenes.BuildMainMenu();
        Host.Frame();
        Assert.Equal("25.000", Shown(menu.Gold));
        Assert.Equal("1.234.567", Shown(menu.Money));
        Assert.Equal("12.345.678", Shown(menu.Exp));

        menu.Gold.CalcGold(24001);
        // CalcGold subtracts its argument: 25000 - 24001 = 999, and the total is saved.
        Assert.Equal("999", Shown(menu.Gold));
        Assert.Equal(999, ObscuredPrefs.GetInt("Gold"));
        menu.Money.CalcMoney(-765433);
        // A negative amount adds: 1234567 - (-765433) = 2000000.
        Assert.Equal("2.000.000", Shown(menu.Money));
        Assert.Equal(2000000, ObscuredPrefs.GetInt("Money"));
    }

    SpinningWheel BuildWheel(Scenes.MainMenu menu)
    {
        GameObject particles = Host.Prefab("RewardParticles");
        // The wheel loads its reward particles through this resource path.
        Resources.Register("UIParticles/RewardParticles", particles);
        SpinningWheel wheel = Scenes.Make("Wheel").AddComponent<SpinningWheel>();
        wheel.gameObject.AddComponent<Animator>();
        wheel.WheelSpins = 3;
        wheel.PricesInt = new[] { 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 110 };
        wheel.normalSpinBool = true;
        wheel.SpinAndWinTextGO = Scenes.Make("SpinText");
        wheel.SpinAndWinTextGO.AddComponent<Animator>();
        wheel.GlobalGoldGO = menu.Gold.gameObject;
        wheel.GlobalMoneyGO = menu.Money.gameObject;
        wheel.Start_Spinning_BtnGO = Scenes.Make("StartBtn");
        wheel.SpellGO_Ref = Scenes.Make("SpellRef");
        wheel.GeneralParticleGO = Scenes.Make("Particles", null, false);
        wheel.ArrowGO = Scenes.Make("Arrow");
        wheel.ArrowGO.AddComponent<Animator>();
        wheel.ArrowGO.AddComponent<AudioSource>();
        wheel.ArrowGO.AddComponent<PlaySingleSound>();
        wheel.GamblingSoundGO = Scenes.Make("Gambling", null, false);
        wheel.GamblingSoundGO.AddComponent<AudioSource>();
        wheel.GamblingSoundGO.AddComponent<PlaySingleSound>();
        wheel.RewardSoundGO = Scenes.Make("RewardSound");
        wheel.RewardSoundGO.AddComponent<AudioSource>();
        wheel.RewardSoundGO.AddComponent<PlaySingleSound>();
        wheel.RewardImageGO = Scenes.Make("RewardImage", null, false);
        return wheel;
    }

    [Fact]
    public void ABoughtSpinIsSpentAndTheSlotPaysGoldOrMoney()
    {
        Scenes.MainMenu menu = Scenes.BuildMainMenu();
        Host.Frame();
        ObscuredPrefs.SetInt("SpinsBoughtNormal", 1);
        SpinningWheel wheel = BuildWheel(menu);
        wheel.StartNormalSpin();
        Assert.Equal(0, ObscuredPrefs.GetInt("SpinsBoughtNormal"));
        Assert.True(wheel.GamblingSoundGO.GetComponent<AudioSource>().loop);
        Assert.False(wheel.Start_Spinning_BtnGO.activeSelf);

        // Each transition and arrow step counts one of the three spins before the wheel picks a
        // slot.
        for (int i = 0; i < 3; i++) { wheel.Z_StartTransition(); wheel.Z_Arrow(); }
        int slot = wheel.PrciingCounter;
        Assert.InRange(slot, 1, 11);
        Assert.Equal(slot, wheel.GetComponent<Animator>().GetInteger("PositionInt"));
        Assert.Equal(0.965f, wheel.GetComponent<Animator>().speed, 3);

        wheel.Z_EndPosition();
        // Even slots pay gold and odd slots pay money, in each case slot * 10 on top of the 50
        // gold or 25 money from the first launch.
        if (slot % 2 == 0) Assert.Equal(50 + slot * 10, ObscuredPrefs.GetInt("Gold"));
        else Assert.Equal(25 + slot * 10, ObscuredPrefs.GetInt("Money"));
        Assert.Equal("RewardParticles(Clone)", wheel.SpellGO.name);
        Host.RunSeconds(1.6f);
        Assert.True(wheel.RewardImageGO.activeSelf);
        // By 1.6 seconds the particle clone is destroyed and the reward image is shown.
        Assert.False(wheel.SpellGO);

        wheel.RewardImageGO.SetActive(false);
        // With no bought spin left, the call starts no spin: the count stays 0, the gambling sound
        // stays off, and the reward image is shown again.
        wheel.StartNormalSpin();
        Assert.True(wheel.RewardImageGO.activeSelf);
        Assert.Equal(0, ObscuredPrefs.GetInt("SpinsBoughtNormal"));
        Assert.False(wheel.GamblingSoundGO.activeSelf);
    }
}
