/*
 * Tests character selection and the customization view. Choosing a character dresses it from saved
 * boots, cloth and hair choices, and a stats window adds up power, curve and lob from boots, ball
 * and per-character bonuses. Swiping between characters saves the choice and the totals to
 * ObscuredPrefs. A second test checks turning the model, the close-up camera and toggling it back,
 * and a hint that slides in on the first two launches only.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

public class CharacterTests : SceneTest
{
    [Fact]
    public void ChoosingACharacterDressesItAndTotalsItsStats()
    {
        Scenes.BuildMainMenu();
        Host.Frame();
        for (int i = 1; i <= 2; i++)
        {
            SuperBall boots = Fill.Item<SuperBall>("BootsPrefab", "BootsItem" + i);
            boots.TextureName = "Boots" + i;
            boots.CurveInt = i == 1 ? 12 : 20;
            boots.Speed = 10;
            // Both boots are marked owned; BootsCounterFemale = 1 picks the second pair (CurveInt
            // 20) for the female character.
            ObscuredPrefs.SetInt("Boots" + i + "Store", 1);
        }
        ObscuredPrefs.SetInt("BootsCounterFemale", 1);
        ClothesTattosCustom wardrobe = Fill.Script<ClothesTattosCustom>("Wardrobe");
        wardrobe.PlayerMesh = Fill.Mesh("WardrobeMale");
        wardrobe.PlayerMeshFemale = Fill.Mesh("WardrobeFemale");
        wardrobe.gameObject.SetActive(true);
        Host.Frame();
        Fill.Item<ClothScript>("ClothPrefabs", "Item00").Accuracy = 4;
        GameObject ball = Host.Prefab("Ball00");
        ball.AddComponent<SuperBall>().Prezission = 5;

        PlayerSelection select = Fill.Script<PlayerSelection>("Selection");
        select.PlayerMesh = Fill.Mesh("Male");
        select.PlayerMeshFemale = Fill.Mesh("Female");
        select.GlasseMesh = Fill.Mesh("Glasses");
        select.GlasseMesh_Female = Fill.Mesh("GlassesFemale");
        // Only hairs below index 28 are flagged as boy hairs.
        select.HairsList = new GameObject[30];
        for (int i = 0; i < 30; i++)
        {
            select.HairsList[i] = Fill.Mesh("Hair" + i);
            select.HairsList[i].AddComponent<HairScript>().BoyBool = i < 28;
            select.HairsList[i].SetActive(false);
        }
        // Both characters start inactive; the saved YourPlayer = 1 decides which one is shown.
        select.AllAvaibleChars = new List<GameObject> { Scenes.Make("Boy", null, false), Scenes.Make("Girl", null, false) };
        SpecialPlayers special = select.AllAvaibleChars[1].AddComponent<SpecialPlayers>();
        special.PowerInt = 20;
        special.AccuracyInt = 15;
        TotalStatsWindow stats = Fill.Fields(select.TotalStatsGO.AddComponent<TotalStatsWindow>());
        stats.PlayerSelectionScript = select;
        stats.SelectionBallScript = Scenes.Make("Balls", null, false).AddComponent<SelectionBall>();
        stats.SelectionBallScript.AllAvaibleBalls.Add(ball);
        select.MainMenuBool = true;
        ObscuredPrefs.SetInt("YourPlayer", 1);
        select.gameObject.SetActive(true);
        Host.Frame();

        Assert.True(select.AllAvaibleChars[1].activeSelf && !select.AllAvaibleChars[0].activeSelf);
        Assert.Equal("POWER: 35%", stats.PowerText.text);
        Assert.Equal("CURVE: 20%", stats.AccuracyText.text);
        // The cloth item's Accuracy of 4 is saved as ClothBoost.
        Assert.Equal(4, ObscuredPrefs.GetInt("ClothBoost"));
        Assert.Equal(new[] { select.HairsList[1], select.HairsList[4], select.HairsList[11] }, select.BoyHairList);
        // Hair 28, the hair MenuTests shows granted on first launch, is the one shown for the
        // girl.
        Assert.True(select.HairsList[28].activeSelf);
        Assert.Equal(0.05098039f, select.HairsList[28].GetComponent<Renderer>().materials[0].color.r, 5);
        Assert.False(select.GlassesGO.activeSelf);

        select.SwipeLeft();
        Assert.True(select.AllAvaibleChars[0].activeSelf && !select.AllAvaibleChars[1].activeSelf);
        Assert.Equal(0, ObscuredPrefs.GetInt("YourPlayer"));
        Assert.Equal("POWER: 15%", stats.PowerText.text);
        // Lob comes from the ball's Prezission of 5.
        Assert.Equal("LOB: 5%", stats.LobText.text);
        Assert.Equal("CURVE: 12%", stats.AccuracyText.text);
        select.SwipeRight();
        Assert.Equal(1, ObscuredPrefs.GetInt("YourPlayer"));
        // Each swipe rewrites the saved totals for the character now shown.
        Assert.Equal(20, ObscuredPrefs.GetInt("TotalACCURACY"));
        select.SwipeLeft();
        Assert.Equal(15, ObscuredPrefs.GetInt("TotalPOWER"));
    }

    [Fact]
    public void TheViewTurnsZoomsAndTheCustomizationHintShowsTwice()
    {
        TurnPlayerCustom turn = Scenes.Make("Turn").AddComponent<TurnPlayerCustom>();
        turn.PlayerGO = Scenes.Make("Boy");
        turn.PlayerGO_Female = Scenes.Make("Girl");
        // An input of 0.25 turns the male model to a yaw of 270°.
        turn.Rotation(0.25f);
        Assert.Equal(270f, turn.PlayerGO.transform.eulerAngles.y, 2);
        // With FemaleSelected set, rotation goes to the female model instead.
        ObscuredPrefs.SetInt("FemaleSelected", 1);
        turn.Rotation(0.5f);
        Assert.Equal(0f, turn.PlayerGO_Female.transform.eulerAngles.y % 360f, 2);

        CloseUp close = Fill.Script<CloseUp>("CloseUp");
        close.MainCamGO.AddComponent<Camera>().orthographic = true;
        close.MainCamGO.transform.position = new Vector3(0, 1, -10);
        close.gameObject.SetActive(true);
        Host.Frame();
        close.PressIt();
        // PressIt moves the camera to a fixed close-up point and switches it to perspective.
        Assert.Equal(new Vector3(-1.64f, 2.78f, -3.31f), close.MainCamGO.transform.position);
        Assert.False(close.MainCamGO.GetComponent<Camera>().orthographic);
        Input.PressKey("1");
        Host.Frame();
        // Key "1" puts the camera back where it was before the close-up and hides the background
        // border.
        Assert.Equal(new Vector3(0, 1, -10), close.MainCamGO.transform.position);
        Assert.False(close.BGBorder.activeSelf);

        for (int launch = 1; launch <= 3; launch++)
        {
            FirstTimeCustomization hint = Scenes.Make("Hint" + launch).AddComponent<FirstTimeCustomization>();
            hint.SlidingInGO = Scenes.Make("Sliding" + launch, null, false);
            Host.Frame();
            // Each new hint object reads a shared launch count, so the slide-in shows on launches
            // 1 and 2 and not on 3.
            Assert.Equal(launch <= 2, hint.SlidingInGO.activeSelf);
        }
    }
}
