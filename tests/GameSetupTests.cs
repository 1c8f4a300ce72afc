/*
 * Tests how the game mode and stage set up the free-kick scene from ObscuredPrefs: time-attack and
 * target-score texts, the start banner skip, stage selection locked by player level, weather
 * choice, and challenge layouts with jumping targets. Helpers build the mode and weather objects
 * with their referenced children. Each test changes the saved prefs between builds, so each new
 * build reads the new values.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameSetupTests : SceneTest
{
    GameModes BuildModes(Scenes.FreeKick kick)
    {
        GameModes modes = Scenes.Make("Modes").AddComponent<GameModes>();
        modes.UI_Ball = Scenes.Make("UI_Ball", null, false);
        modes.UI_Timer = Scenes.Make("UI_Timer", null, false);
        modes.ScoreText = Scenes.MakeText("Score");
        modes.Next_Score_Text = Scenes.MakeText("Next");
        modes.Level_Text = Scenes.MakeText("Level");
        modes.TargetScoreGO = Scenes.Make("TargetScore", null, false);
        modes.PlayerGO = Scenes.Make("Player");
        StartScene start = modes.PlayerGO.AddComponent<StartScene>();
        start.StartBannerGO = Scenes.Make("StartBanner");
        start.GameLogicGO = kick.Logic;
        return modes;
    }

    [Fact]
    public void ModesSetTheirStageTargetsAndTargetScoreCanSkipTheBanner()
    {
        ObscuredPrefs.SetInt("GameMode", 1);
        ObscuredPrefs.SetInt("TimeAttackStage", 3);
        Scenes.FreeKick kick = Scenes.BuildFreeKick();
        GameModes modes = BuildModes(kick);
        Host.RunFrames(2);
        Assert.Equal("3", modes.Level_Text.text);
        Assert.Equal("6500", modes.ScoreText.text);
        Assert.Equal("7000", modes.Next_Score_Text.text);
        Assert.True(modes.UI_Timer.activeSelf);
        // In time-attack mode the ball counter UI is destroyed, which Unity's boolean check
        // reports as false.
        Assert.False(modes.UI_Ball);

        Scenes.Make("Reset").AddComponent<ResetTargetScore>();
        ObscuredPrefs.SetInt("NoStartBanner", 1);
        ObscuredPrefs.SetInt("GameMode", 2);
        kick.Swipe.enabled = false;
        modes = BuildModes(kick);
        Host.Frame();
        // ResetTargetScore clears NoStartBanner on its first frame, so this build still goes
        // through the banner.
        Assert.Equal(0, ObscuredPrefs.GetInt("NoStartBanner"));
        Assert.Equal("1", modes.Level_Text.text);
        // Target-score mode starts at stage 1 with a next target of 700.
        Assert.Equal("700", modes.Next_Score_Text.text);

        ObscuredPrefs.SetInt("NoStartBanner", 1);
        modes = BuildModes(kick);
        Host.Frame();
        // With NoStartBanner set, the banner and target score panel are hidden and swiping is
        // enabled at once.
        Assert.False(modes.PlayerGO.GetComponent<StartScene>().StartBannerGO.activeSelf);
        Assert.True(kick.Swipe.enabled);
        Assert.False(modes.TargetScoreGO.activeSelf);

        ObscuredPrefs.SetInt("TargetSafedScore", 900);
        Scenes.Make("ResetMode").AddComponent<ResetTargetMode>().Reset_Target_Mode();
        Assert.Equal(0, ObscuredPrefs.GetInt("TargetScoreStage"));
        // Resetting target mode zeroes both the stage and the saved score.
        Assert.Equal(0, ObscuredPrefs.GetInt("TargetSafedScore"));
    }

    [Fact]
    public void StageChoiceLocksHighStagesByLevelAndWraps()
    {
        ObscuredPrefs.SetInt("LocationDesign", 5);
        ObscuredPrefs.SetInt("MyLevel", 3);
        GameModeSelection select = Scenes.Make("Select").AddComponent<GameModeSelection>();
        select.Locations = new GameObject[9];
        for (int i = 0; i < 9; i++) select.Locations[i] = Scenes.Make("Location" + i);
        select.LocationUnlockGO = Scenes.Make("Lock", null, false);
        select.UnlockedText = Scenes.MakeText("Unlocked");
        Host.Frame();
        // The saved LocationDesign of 5 is shown; at MyLevel 3 it is locked and shows its unlock
        // level.
        Assert.True(select.Locations[5].activeSelf && !select.Locations[4].activeSelf);
        Assert.True(select.LocationUnlockGO.activeSelf);
        Assert.Equal("Unlocked with level 5", select.UnlockedText.text);
        Assert.Equal(1, ObscuredPrefs.GetInt("Weather"));
        select.SwipeRight();
        select.SwipeRight();
        select.SwipeRight();
        // Three swipes right reach location 8, which unlocks at level 10.
        Assert.Equal("Unlocked with level 10", select.UnlockedText.text);
        select.SwipeRight();
        // A fourth swipe wraps past the last of 9 locations to 0, which is unlocked and saved as
        // the new design.
        Assert.Equal(0, select.LocationInt);
        Assert.False(select.LocationUnlockGO.activeSelf);
        Assert.Equal(0, ObscuredPrefs.GetInt("LocationDesign"));
    }

    WeatherScript BuildWeather()
    {
        GameObject go = new GameObject("Weather");
        // The object stays inactive until all arrays are assigned, so the weather script starts
        // with every reference set.
        go.SetActive(false);
        WeatherScript w = go.AddComponent<WeatherScript>();
        w.DayGOs = new[] { Scenes.Make("Day", null, false) };
        w.NightGOs = new[] { Scenes.Make("Night", null, false) };
        w.LightningBoltGOs = new[] { Scenes.Make("Bolt0", null, false), Scenes.Make("Bolt1", null, false) };
        foreach (GameObject bolt in w.LightningBoltGOs) bolt.AddComponent<ParticleSystem>();
        w.LightsOfBolGO = new GameObject[4];
        for (int i = 0; i < 4; i++) (w.LightsOfBolGO[i] = Scenes.Make("Light" + i, null, false)).AddComponent<Animator>();
        w.End_Start_GO_DAY = new[] { Scenes.Make("EndDay") };
        w.End_Start_GO_NIGHT = new GameObject[0];
        w.Cloth_Material = new[] { new Material(), new Material() };
        w.Normal_Rain_GO = Scenes.Make("Rain", null, false);
        w.SunGO = Scenes.Make("Sun");
        w.SnowGO = Scenes.Make("Snow");
        w.RainGO = Scenes.Make("RainMp");
        go.SetActive(true);
        return w;
    }

    [Fact]
    public void WeatherPicksDayOrNightRainAndStorm()
    {
        WeatherScript day = BuildWeather();
        Host.Frame();
        Assert.True(day.DayGOs[0].activeSelf);
        // With default prefs it is day: the night object is destroyed and the day end marker is
        // hidden.
        Assert.False(day.NightGOs[0]);
        Assert.False(day.End_Start_GO_DAY[0].activeSelf);
        day.MultiplayerWeather(2);
        Assert.True(day.RainGO.activeSelf && !day.SunGO.activeSelf && !day.SnowGO.activeSelf);

        ObscuredPrefs.SetInt("GameMode", 2);
        ObscuredPrefs.SetInt("TargetScoreStage", 55);
        ObscuredPrefs.SetInt("YourPlayer", 1);
        WeatherScript rain = BuildWeather();
        Host.Frame();
        Assert.True(rain.NightGOs[0].activeSelf && rain.Normal_Rain_GO.activeSelf);
        Assert.False(rain.DayGOs[0]);
        // Target stage 55 brings night rain, and with YourPlayer 1 the second cloth material is
        // tinted gray.
        Assert.Equal(Color.gray, rain.Cloth_Material[1].color);

        ObscuredPrefs.SetInt("GameMode", 1);
        ObscuredPrefs.SetInt("Weather", 1);
        WeatherScript storm = BuildWeather();
        Host.RunSeconds(3.6f);
        // In time-attack with Weather 1, the first bolt is active and playing by 3.6 seconds, and
        // its light animation follows 0.2 seconds later.
        Assert.True(storm.LightningBoltGOs[0].activeSelf && storm.LightningBoltGOs[0].GetComponent<ParticleSystem>().isPlaying);
        Host.RunSeconds(0.2f);
        Assert.Equal("LightinBlizzard", storm.LightsOfBolGO[0].GetComponent<Animator>().currentState);
    }

    [Fact]
    public void ChallengeLayoutsAndJumpingTargetsStepInOrder()
    {
        ObscuredPrefs.SetInt("GameMode", 6);
        RandomPositions layouts = Scenes.Make("Layouts").AddComponent<RandomPositions>();
        for (int i = 0; i < 3; i++) layouts.SignSGroup.Add(Scenes.Make("Sign" + i, null, false));
        TargetJumps jumps = Scenes.Make("Jumps").AddComponent<TargetJumps>();
        jumps.Targets = new[] { Scenes.Make("T0"), Scenes.Make("T1") };
        Host.RunSeconds(0.45f);
        Assert.True(layouts.SignSGroup[0].activeSelf);
        // The jumping targets alternate every 0.45 seconds, so only one of the two is active at a
        // time.
        Assert.True(jumps.Targets[0].activeSelf && !jumps.Targets[1].activeSelf);
        Host.RunSeconds(0.45f);
        Assert.True(!jumps.Targets[0].activeSelf && jumps.Targets[1].activeSelf);
        Host.RunSeconds(0.45f);
        Assert.True(jumps.Targets[0].activeSelf);

        layouts.RandomizePositions2();
        layouts.RandomizePositions2();
        // Each call moves to the next sign group, so two calls go from group 0 to group 2, and a
        // third wraps back to 0.
        Assert.True(layouts.SignSGroup[2].activeSelf && !layouts.SignSGroup[0].activeSelf);
        layouts.RandomizePositions2();
        Assert.True(layouts.SignSGroup[0].activeSelf);
    }
}
