/*
 * Wardrobe tests run the clothing, tattoo, glasses, gender and unlock scripts on a generated main
 * menu and check which item each swap puts into ObscuredPrefs and onto the player materials. The
 * shared constructor sets Experience to 500 and fills three boots items in which index i has
 * CurveInt 5*i and Speed 3*i. It also adds tattoo items "Tattoo 0" and "Tattoo 8" and registers
 * textures so that Resources.Load can return the exact objects later passed to Assert.Same. Male
 * and female selections are stored under separate keys, and FemaleSelected chooses which set a
 * swap writes.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WardrobeTests : SceneTest
{
    /// <summary>
    /// Runs before every test, so each one starts with 500 experience, a main menu that has had one
    /// frame, and the same boots and tattoo items.
    /// </summary>
    public WardrobeTests()
    {
        ObscuredPrefs.SetInt("Experience", 500);
        Scenes.BuildMainMenu();
        Host.Frame();
        for (int i = 0; i < 3; i++)
        {
            // Boots i gets curve 5*i and power 3*i, so index 1 gives 5 and 3 and index 2 gives 10
            // and 6, which are the numbers the swap assertions check.
            SuperBall boots = Fill.Item<SuperBall>("BootsPrefab", "BootsItem" + i);
            boots.TextureName = "Boots" + i;
            boots.CurveInt = 5 * i;
            boots.Speed = 3 * i;
        }
        Fill.Item<ClothScript>("TattoosPrefab", "Tattoo 0");
        Fill.Item<ClothScript>("TattoosPrefab", "Tattoo 8");
        Resources.Register("Boots/Boots2", new Texture2D(4, 4));
        Resources.Register("Tattoos/Tattoo 8", new Texture2D(4, 4));
    }

    [Fact]
    public void WardrobeSwapsOwnedBootsTattoosShortsAndClothesForTheShownModel()
    {
        ClothesTattosCustom wardrobe = Fill.Script<ClothesTattosCustom>("Wardrobe");
        wardrobe.PlayerMesh = Fill.Mesh("Male");
        wardrobe.PlayerMeshFemale = Fill.Mesh("Female");
        GenderSwitchScript gender = Fill.Script<GenderSwitchScript>("Gender");
        gender.slider = Scenes.Make("Slider").AddComponent<Slider>();
        gender.BootsSwipe = wardrobe;
        gender.MaleGO.transform.eulerAngles = new Vector3(0, 90, 0);
        // Index 1 into the owned list {Boots1, Boots2} is Boots2, which is why the test expects
        // FemaleBootsCurve to be 10.
        ObscuredPrefs.SetInt("BootsCounterFemale", 1);
        wardrobe.gameObject.SetActive(true);
        Host.Frame();
        // Boots0 is not in the owned list. The male default is Boots1, which gives curve 5 and
        // power 3.
        Assert.Equal(new List<string> { "Boots1", "Boots2" }, wardrobe.Avaible_Boots);
        Assert.Equal(5, ObscuredPrefs.GetInt("BootsCurve"));
        Assert.Equal(3, ObscuredPrefs.GetInt("BootsPower"));
        Assert.Equal(10, ObscuredPrefs.GetInt("FemaleBootsCurve"));
        gender.gameObject.SetActive(true);
        Host.Frame();
        Assert.Equal("5%", wardrobe.CurveText.text);

        // Swapping right moves to Boots2, which gives curve 10 and power 6, and PowerText must
        // show "6%". Swapping left then brings power back to 3.
        wardrobe.BootSwap_R();
        Assert.Equal(2, ObscuredPrefs.GetInt("Boot"));
        Assert.Equal(10, ObscuredPrefs.GetInt("BootsCurve"));
        Assert.Equal("6%", wardrobe.PowerText.text);
        Assert.Equal(6, ObscuredPrefs.GetInt("BootsPower"));
        wardrobe.BootSwap_L();
        Assert.Equal(3, ObscuredPrefs.GetInt("BootsPower"));
        wardrobe.BootSwap_R();
        // The material texture must be the registered Boots2 object itself, with main texture on
        // material 0 and the tattoo overlay on material 2.
        Assert.Same(Resources.Load("Boots/Boots2"), wardrobe.PlayerMesh.GetComponent<Renderer>().materials[0].GetTexture("_MainTex"));
        wardrobe.TattosSwapRight();
        Assert.Equal(8, ObscuredPrefs.GetInt("Tattoos"));
        Assert.Same(Resources.Load("Tattoos/Tattoo 8"), wardrobe.PlayerMesh.GetComponent<Renderer>().materials[2].GetTexture("_Overlay2"));
        wardrobe.TattosSwapLeft();
        Assert.Equal(0, ObscuredPrefs.GetInt("TattoosCustomization"));
        wardrobe.ShortsSwap();
        Assert.Equal(7, ObscuredPrefs.GetInt("Short"));
        wardrobe.ClothSwapRight();
        Assert.Equal(1, ObscuredPrefs.GetInt("Cloth"));

        // The male model is turned to y 10 first. The test expects it back at 90 after
        // ShowFemaleGO, together with the slider at 1 and FemaleSelected at 1.
        gender.MaleGO.transform.eulerAngles = new Vector3(0, 10, 0);
        gender.ShowFemaleGO();
        Assert.True(gender.FemaleGO.activeSelf && !gender.MaleGO.activeSelf);
        Assert.Equal(1, ObscuredPrefs.GetInt("FemaleSelected"));
        Assert.Equal(90f, gender.MaleGO.transform.eulerAngles.y, 2);
        Assert.Equal(1f, gender.slider.value);
        // Once female is selected, swaps write the female keys (TattoosFemale, BootFemale,
        // ClothFemale) and the male Cloth value stays 1.
        wardrobe.TattosSwapLeft();
        Assert.Equal(8, ObscuredPrefs.GetInt("TattoosFemale"));
        Assert.Equal(2, ObscuredPrefs.GetInt("BootFemale"));
        wardrobe.ClothSwapRight();
        Assert.Equal(1, ObscuredPrefs.GetInt("ClothFemale"));
        Assert.Equal(1, ObscuredPrefs.GetInt("Cloth"));
        gender.ShowMaleGO();
        Assert.Equal(0, ObscuredPrefs.GetInt("FemaleSelected"));
        wardrobe.TattosSwapRight();
        Assert.Equal(8, ObscuredPrefs.GetInt("Tattoos"));
    }

    [Fact]
    public void WithNoTattooUnlockedTheTattooSwapsWearTheBlankOne()
    {
        // Both tattoo ownership prefs are cleared, so no tattoo counts as unlocked. The blank
        // texture is registered under "Tattoo0", with no space.
        ObscuredPrefs.SetInt("Tattoo 0", 0);
        ObscuredPrefs.SetInt("Tattoo 8", 0);
        Resources.Register("Tattoos/Tattoo0", new Texture2D(4, 4));
        ClothesTattosCustom wardrobe = Fill.Script<ClothesTattosCustom>("Wardrobe");
        wardrobe.PlayerMesh = Fill.Mesh("Male");
        wardrobe.PlayerMeshFemale = Fill.Mesh("Female");
        wardrobe.gameObject.SetActive(true);
        Host.Frame();
        wardrobe.TattosSwapLeft();
        Assert.Equal(0, ObscuredPrefs.GetInt("TattoosCustomization"));
        wardrobe.TattosSwapRight();
        // With nothing owned, swapping must put the blank texture on the overlay: material 2 on
        // the male mesh and material 0 on the female mesh.
        Assert.Same(Resources.Load("Tattoos/Tattoo0"), wardrobe.PlayerMesh.GetComponent<Renderer>().materials[2].GetTexture("_Overlay2"));
        ObscuredPrefs.SetInt("FemaleSelected", 1);
        wardrobe.TattosSwapLeft();
        Assert.Equal(0, ObscuredPrefs.GetInt("TattoosCustomizationFemale"));
        wardrobe.TattosSwapRight();
        Assert.Same(Resources.Load("Tattoos/Tattoo0"), wardrobe.PlayerMeshFemale.GetComponent<Renderer>().materials[0].GetTexture("_Overlay2"));
        Assert.Equal(0, ObscuredPrefs.GetInt("TattoosFemale"));
    }

    [Fact]
    public void GlassesAreWornFromTheOwnedOnesAndExperienceUnlocksItems()
    {
        for (int i = 0; i < 8; i++)
        {
            ClothScript g = Fill.Item<ClothScript>("GlassesPrefab", "Glasses " + i);
            g.ClothName = "Glasses " + i;
        }
        GlassesCustom glasses = Fill.Script<GlassesCustom>("GlassesCustom");
        glasses.GlasseMesh = Fill.Mesh("GlassesMesh");
        glasses.GlasseMesh_Female = Fill.Mesh("GlassesMeshFemale");
        glasses.gameObject.SetActive(true);
        Host.Frame();
        // Only two of the eight glasses count as available, and none is worn at first, so the
        // glasses mesh starts hidden.
        Assert.Equal(2, glasses.AvaibleGlasses.Count);
        Assert.False(glasses.GlasseMesh.activeSelf);
        // Swapping left from no glasses wears glasses 7 and shows the mesh. A second left swap
        // goes back to 0 and hides it.
        glasses.SkinSwapLeft();
        Assert.True(glasses.GlasseMesh.activeSelf);
        Assert.Equal(7, ObscuredPrefs.GetInt("Glass"));
        glasses.SkinSwapLeft();
        Assert.False(glasses.GlasseMesh.activeSelf);
        Assert.Equal(0, ObscuredPrefs.GetInt("Glass"));

        UnlockHairs hairs = Scenes.Make("UnlockHairs").AddComponent<UnlockHairs>();
        UnlockGlasses locks = Scenes.Make("UnlockGlasses").AddComponent<UnlockGlasses>();
        hairs.AllHairsLocked = new List<GameObject> { Scenes.Make("Lock0"), Scenes.Make("Lock1") };
        // With 500 experience, the 500 threshold unlocks and hides its lock while 501 stays
        // locked, so the test expects a value equal to the threshold to unlock.
        hairs.neededEXP = new List<int> { 500, 501 };
        locks.AllGlassesUnlocked = new List<GameObject> { Scenes.Make("GLock0") };
        locks.neededEXP = new List<int> { 100 };
        Host.Frame();
        Assert.False(hairs.AllHairsLocked[0].activeSelf);
        Assert.True(hairs.AllHairsLocked[1].activeSelf);
        Assert.False(locks.AllGlassesUnlocked[0].activeSelf);
    }
}
