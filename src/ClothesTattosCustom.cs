using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Dressing screen for both figures. Every swap method reads ObscuredPrefs "FemaleSelected": 0
/// edits the male mesh and any other value edits the female mesh. Each category keeps a full name
/// list and an unlocked subset, and the counters index the subset.
/// </summary>
public class ClothesTattosCustom : MonoBehaviour
{
    /// <summary>
    /// Male material slots: [0] boots, [1] shorts, [2] tattoo overlay "_Overlay2", [3] cloth
    /// "_MainTex". Changing the mesh's material order moves every texture onto the wrong part.
    /// </summary>
    public GameObject PlayerMesh; // for males
    /// <summary>
    /// Female material slots differ from the male ones: [0] tattoo overlay, [1] shorts, [2] boots,
    /// [3] cloth. The indices cannot be shared between the two branches.
    /// </summary>
    public GameObject PlayerMeshFemale; // for females
    /// <summary>
    /// Both figures share these texts, so they show the boot of whichever figure was swapped last,
    /// with "%" appended.
    /// </summary>
    public Text CurveText, PowerText;
    /// <summary>
    /// Indexes AllAvaibleTattos, the unlocked list, not SortListAllAvaibleTattos. The swaps keep it
    /// in 0..Count-1 by wrapping at either end, or at 0 while no tattoo is unlocked, and it is
    /// persisted under "TattoosCustomization". TattosCounterFemale follows the same rules under
    /// "TattoosCustomizationFemale", and neither swap touches the other figure's counter.
    /// </summary>
    private int TattosCounter;
    private int TattosCounterFemale;
    public int ShortLengthInt;
    public Text ShortText;
    /// <summary>
    /// These index Avaible_Boots, the unlocked subset, and are saved as "BootsCounter" and
    /// "BootsCounterFemale". The texture number saved as "Boot" or "BootFemale" is a separate
    /// value, an index into AllAvaible_Boots.
    /// </summary>
    public int BootsCounter, BootsCounterFemale;
    /// <summary>
    /// Holds every cloth name, "Cloth0".."Cloth81" (82 entries), in numeric order, so a name's
    /// position equals its number.
    /// </summary>
    public List<string> AllAvaibleCloth = new List<string>();
    /// <summary>
    /// Unlocked cloth names in the same ascending order as AllAvaibleCloth. ClothCounter and
    /// ClothCounterFemale index this list.
    /// </summary>
    public List<string> AvaibleCloth = new List<string>();
    /// <summary>
    /// Never loaded from prefs, so it starts at 0 on each run. Only "Short" and "ShortFemale" carry
    /// the choice over.
    /// </summary>
    private int ShortCounter;
    private int ShortCounterFemale;
    public int ClothCounter;
    public int ClothCounterFemale;
    public List<string> AllAvaible_Shorts = new List<string>();
    public List<string> Avaible_Shorts = new List<string>();
    public List<string> AllAvaible_Boots = new List<string>();
    public List<string> Avaible_Boots = new List<string>();
    /// <summary>
    /// Only the prefabs whose own name is stored in prefs as 1, kept in the order Resources.LoadAll
    /// returned them.
    /// </summary>
    public List<GameObject> AllAvaibleTattos = new List<GameObject>();
    /// <summary>
    /// Every loaded tattoo prefab, whether unlocked or not.
    /// </summary>
    public List<GameObject> SortListAllAvaibleTattos = new List<GameObject>();
    /// <summary>
    /// Boot prefabs from Resources/BootsPrefab. A boot's curve and speed are found by matching
    /// SuperBall.TextureName against a name such as "Boots7".
    /// </summary>
    public List<GameObject> AllBootsPrefab = new List<GameObject>();

    /// <summary>
    /// Builds the lists before applying any texture, because the saved tattoo and boot counters are
    /// positions in the filtered lists. Unlocking an item that sorts earlier shifts which item a
    /// saved counter picks. For example, with Boots3 and Boots7 unlocked, counter 1 is Boots7, but
    /// after Boots5 is unlocked counter 1 is Boots5.
    /// </summary>
    void Start()
    {
        // Load all Boots from folder
        Object[] AllSBootsPrefab = Resources.LoadAll("BootsPrefab");

        // Every asset in this folder is expected to be a GameObject carrying SuperBall. The
        // as-cast adds null for anything else, and GetComponent<SuperBall>() is later called on
        // every entry.
        for (int i = 0; i < AllSBootsPrefab.Length; i++)
        {
            // add it
            AllBootsPrefab.Add(AllSBootsPrefab[i] as GameObject);
        }


        // Load previously save tattos
        TattosCounter = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TattoosCustomization");

        // Load previously save tattos
        TattosCounterFemale = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("TattoosCustomizationFemale");

        // Load previously save boots
        BootsCounterFemale = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BootsCounterFemale");

        // Load previously save boots
        BootsCounter = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BootsCounter");

        // Add all possible values Cloth
        for (int i = 0; i <= 81; i++)
        {
            // "ClothN" is both the texture name under Resources/Cloth and the prefix of its unlock
            // key, e.g. "Cloth5Store".
            AllAvaibleCloth.Add("Cloth" + i.ToString());
        }

        // Unlock some standards
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(AllAvaibleCloth[0] + "Store", 1);
        // Together with the line above, this marks Cloth0..Cloth2 unlocked on every launch.
        // AvaibleCloth therefore always holds at least three names, and AvaibleCloth[ClothCounter]
        // never reads an empty list.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(AllAvaibleCloth[1] + "Store", 1);
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(AllAvaibleCloth[2] + "Store", 1);

        // Check for each if available
        for (int i = 0; i < AllAvaibleCloth.Count; i++)
        {
            // Only a stored value of exactly 1 unlocks. A missing key reads as 0 and counts as
            // locked.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllAvaibleCloth[i] + "Store") == 1)
            {
                AvaibleCloth.Add(AllAvaibleCloth[i]);
            }
        }




        // Add all possible values Short
        for (int i = 0; i <= 7; i++)
        {
            // All eight shorts, Short0..Short7, are written as unlocked on every launch.
            // Avaible_Shorts always ends up equal to AllAvaible_Shorts, so a short's counter
            // equals its number.
            AllAvaible_Shorts.Add("Short" + i.ToString());
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(AllAvaible_Shorts[i] + "Store", 1);
        }

        // Check for each if available
        for (int i = 0; i < AllAvaible_Shorts.Count; i++)
        {
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllAvaible_Shorts[i] + "Store") == 1)
            {
                Avaible_Shorts.Add(AllAvaible_Shorts[i]);
            }
        }




        // Add all possible values Boots
        for (int i = 0; i <= 49; i++)
        {
            // Boots0..Boots49 (50 names). None is unlocked here, so Avaible_Boots holds only boots
            // whose "BootsNStore" key is already 1.
            AllAvaible_Boots.Add("Boots" + i.ToString());
        }

        // Check for each if available
        for (int i = 0; i < AllAvaible_Boots.Count; i++)
        {
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllAvaible_Boots[i] + "Store") == 1)
            {
                Avaible_Boots.Add(AllAvaible_Boots[i]);
            }
        }



        // Load all Tattos from folder
        Object[] AllSTattosPrefab = Resources.LoadAll("TattoosPrefab");

        // Keeps every prefab, locked or not, separately from the filtered AllAvaibleTattos.
        for (int i = 0; i < AllSTattosPrefab.Length; i++)
        {
            // add it
            SortListAllAvaibleTattos.Add(AllSTattosPrefab[i] as GameObject);
        }

  
        // check for availibility
        for (int i = 0; i < AllSTattosPrefab.Length; i++)
        {
            // A tattoo's unlock key is the prefab name itself, with no "Store" suffix, unlike
            // cloth, shorts and boots. The value must be exactly 1.
            if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllSTattosPrefab[i].name) == 1)
            {
                // add it
                AllAvaibleTattos.Add(AllSTattosPrefab[i] as GameObject);
            }

        }


        // apply tattoos
        if (AllAvaibleTattos.Count > 0)
        {
            // change texture
            Texture NewTattos = Resources.Load("Tattoos/" + AllAvaibleTattos[TattosCounter].name) as Texture;
            // apply texture
            PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_Overlay2", NewTattos);
        }
        else
        {
            // change texture
            Texture NewTattos = Resources.Load("Tattoos/Tattoo0") as Texture;
            // apply texture
            PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_Overlay2", NewTattos);
        }



        // apply tattoos
        if (AllAvaibleTattos.Count > 0)
        {
            // change texture
            Texture NewTattosFemale = Resources.Load("Tattoos/" + AllAvaibleTattos[TattosCounterFemale].name) as Texture;
            // apply texture
            PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattosFemale);
        }
        else
        {
            // change texture
            Texture NewTattos = Resources.Load("Tattoos/Tattoo0") as Texture;
            // apply texture
            PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattos);
        }

        // apply cloth
        Texture ClothLoad = Resources.Load("Cloth/Cloth" + ObscuredPrefs.GetInt("Cloth").ToString()) as Texture;
        // apply texture
        PlayerMesh.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", ClothLoad);




        // apply shorts
        Texture ShortsLoad = Resources.Load("Shorts/Short" + ObscuredPrefs.GetInt("Short").ToString()) as Texture;
        // apply texture
        PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", ShortsLoad);


        // apply boot
        Texture BootLoad = Resources.Load("Boots/Boots" + ObscuredPrefs.GetInt("Boot").ToString()) as Texture;
        // apply texture
        PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", BootLoad);

        // go
        for (int i = 0; i < AllBootsPrefab.Count; i++)
        {
            // when it is the selected
            if (AllBootsPrefab[i].GetComponent<SuperBall>().TextureName == Avaible_Boots[BootsCounter])
            {
                // get CurveValues
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsCurve", AllBootsPrefab[i].GetComponent<SuperBall>().CurveInt);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsPower", AllBootsPrefab[i].GetComponent<SuperBall>().Speed);
                // write it
                CurveText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BootsCurve") + "%";

                // write it
                PowerText.text = AllBootsPrefab[i].GetComponent<SuperBall>().Speed + "%";
            }
        }

        // go
        for (int i = 0; i < AllBootsPrefab.Count; i++)
        {
            // when it is the selected
            if (AllBootsPrefab[i].GetComponent<SuperBall>().TextureName == Avaible_Boots[BootsCounterFemale])
            {

                // get CurveValues
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("FemaleBootsCurve", AllBootsPrefab[i].GetComponent<SuperBall>().CurveInt);
                // write it
                CurveText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleBootsCurve") + "%";

                // write it
                PowerText.text = AllBootsPrefab[i].GetComponent<SuperBall>().Speed + "%";
            }
        }

        // apply boot
        Texture BootLoadFemale = Resources.Load("Boots/Boots" + ObscuredPrefs.GetInt("BootFemale").ToString()) as Texture;
        // apply texture
        PlayerMeshFemale.GetComponent<Renderer>().materials[2].SetTexture("_MainTex", BootLoadFemale);

        // apply shorts
        Texture ShortsLoadFemale = Resources.Load("Shorts/Short" + ObscuredPrefs.GetInt("ShortFemale").ToString()) as Texture;
        // apply texture
        PlayerMeshFemale.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", ShortsLoadFemale);

        // apply cloth
        Texture ClothLoadFemale = Resources.Load("Cloth/Cloth" + ObscuredPrefs.GetInt("ClothFemale").ToString()) as Texture;
        // apply texture
        PlayerMeshFemale.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", ClothLoadFemale);
    }

    // tattos customization
    public void TattosSwapLeft()
    {
        // for males
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleSelected") == 0)
        {
            // 1 lefter
            TattosCounter = TattosCounter - 1;

            // check wall
            if (TattosCounter < 0)
            {
                // it will be on last one, or stay on 0 while no tattoo is unlocked
                TattosCounter = Mathf.Max(AllAvaibleTattos.Count - 1, 0);
            }

            // Save
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TattoosCustomization", TattosCounter);

            // apply tattoos
            if (AllAvaibleTattos.Count > 0)
            {
                // change texture
                Texture NewTattos = Resources.Load("Tattoos/" + AllAvaibleTattos[TattosCounter].name) as Texture;
                // apply texture
                PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_Overlay2", NewTattos);
            }
            else
            {
                // change texture
                Texture NewTattos = Resources.Load("Tattoos/Tattoo0") as Texture;
                // apply texture
                PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_Overlay2", NewTattos);
            }


            // Save
            string TattooName = AllAvaibleTattos.Count > 0 ? AllAvaibleTattos[TattosCounter].name : "Tattoo 0";
            // The saved number comes from the prefab name with "Tattoo " (including the space)
            // removed, e.g. "Tattoo 12" becomes "12". With no tattoo unlocked it is 0, as a first
            // launch saves.
            TattooName = TattooName.Replace("Tattoo ", "");
            int TattosValue;
            // If the rest is not a whole number, TryParse leaves TattosValue at 0, and 0 is saved.
            int.TryParse(TattooName, out TattosValue);
            // save it
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Tattoos", TattosValue);
        }
        else
        {
            // 1 lefter
            TattosCounterFemale = TattosCounterFemale - 1;

            // check wall
            if (TattosCounterFemale < 0)
            {
                // it will be on last one, or stay on 0 while no tattoo is unlocked
                TattosCounterFemale = Mathf.Max(AllAvaibleTattos.Count - 1, 0);
            }

            // Start reads this key back into TattosCounterFemale, so it must stay an index into
            // AllAvaibleTattos.
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TattoosCustomizationFemale", TattosCounterFemale);

            // Save
            string TattooName = AllAvaibleTattos.Count > 0 ? AllAvaibleTattos[TattosCounterFemale].name : "Tattoo 0";
            // Same name-to-number rule as the male branch: "Tattoo 4" saves 4 under
            // "TattoosFemale".
            TattooName = TattooName.Replace("Tattoo ", "");
            int TattosValueFemale;
            // A name that does not parse saves 0.
            int.TryParse(TattooName, out TattosValueFemale);
            // save it
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TattoosFemale", TattosValueFemale);

            // apply tattoos
            if (AllAvaibleTattos.Count > 0)
            {
                // change texture
                Texture NewTattosFemale = Resources.Load("Tattoos/" + AllAvaibleTattos[TattosCounterFemale].name) as Texture;
                // apply texture
                PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattosFemale);
            }
            else
            {
                // change texture
                Texture NewTattos = Resources.Load("Tattoos/Tattoo0") as Texture;
                // apply texture
                PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattos);
            }
        }
    }

    // tattos customization
    public void TattosSwapRight()
    {
        // for males
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleSelected") == 0)
        {
            // 1 righter
            TattosCounter = TattosCounter + 1;

                // check wall
            if (TattosCounter > AllAvaibleTattos.Count - 1)
            {
                // it will be on first one
                TattosCounter = 0;
            }

            // Save
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TattoosCustomization", TattosCounter);

            // Save value for real use
            string TattooName = AllAvaibleTattos.Count > 0 ? AllAvaibleTattos[TattosCounter].name : "Tattoo 0";
                // "Tattoos" holds the number from the name, while "TattoosCustomization" above
                // holds the list position. For example, with only "Tattoo 3" and "Tattoo 9"
                // unlocked, position 1 saves 9.
                TattooName = TattooName.Replace("Tattoo ", "");
                int TattosValue;
                // A name that does not parse saves 0.
                int.TryParse(TattooName, out TattosValue);
                // save it
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Tattoos", TattosValue);
                
            // apply tattoos
            if (AllAvaibleTattos.Count > 0)
            {
                // change texture
                Texture NewTattos = Resources.Load("Tattoos/" + AllAvaibleTattos[TattosCounter].name) as Texture;
                // apply texture
                PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_Overlay2", NewTattos);
            }
            else
            {
                // change texture
                Texture NewTattos = Resources.Load("Tattoos/Tattoo0") as Texture;
                // apply texture
                PlayerMesh.GetComponent<Renderer>().materials[2].SetTexture("_Overlay2", NewTattos);
            }
        }
        else
        {
            // 1 righter
            TattosCounterFemale = TattosCounterFemale + 1;

            // check wall
            if (TattosCounterFemale > AllAvaibleTattos.Count - 1)
            {
                // it will be on first one
                TattosCounterFemale = 0;
            }

            // Save
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TattoosCustomizationFemale", TattosCounterFemale);


            // Save value for real use
            string TattooName = AllAvaibleTattos.Count > 0 ? AllAvaibleTattos[TattosCounterFemale].name : "Tattoo 0";
            // Same split as the male branch: "TattoosCustomizationFemale" is the position and
            // "TattoosFemale" is the number parsed from the name.
            TattooName = TattooName.Replace("Tattoo ", "");
            int TattosValueFemale;
            int.TryParse(TattooName, out TattosValueFemale);
            // save it
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("TattoosFemale", TattosValueFemale);

            // apply tattoos
            if (AllAvaibleTattos.Count > 0)
            {
                // change texture
                Texture NewTattosFemale = Resources.Load("Tattoos/" + AllAvaibleTattos[TattosCounterFemale].name) as Texture;
                // apply texture
                PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattosFemale);
            }
            else
            {
                // change texture
                Texture NewTattos = Resources.Load("Tattoos/Tattoo0") as Texture;
                // apply texture
                PlayerMeshFemale.GetComponent<Renderer>().materials[0].SetTexture("_Overlay2", NewTattos);
            }
        }
    }

    // boot customization
    public void BootSwap_L()
    {
        // for males
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleSelected") == 0)
        {
            // 1 lefter
            BootsCounter = BootsCounter - 1;
            // check wall
            if (BootsCounter < 0)
            {
                // it will be on last one
                BootsCounter = Avaible_Boots.Count - 1;
            }

            // find real integer value
            for (int i = 0; i < AllAvaible_Boots.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaible_Boots[i] == Avaible_Boots[BootsCounter])
                {
                    // Stores the position in the full list, which equals the number in the name
                    // because names were built as "Boots"+i in order. For example, with
                    // Avaible_Boots [Boots3, Boots7] and counter 1, 7 is saved, and Start later
                    // loads "Boots/Boots7".
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Boot", i);

                }
            }

            // go
            for (int i = 0; i < AllBootsPrefab.Count; i++)
            {
                // when it is the selected
                if (AllBootsPrefab[i].GetComponent<SuperBall>().TextureName == Avaible_Boots[BootsCounter])
                {
                    // get CurveValues
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsCurve", AllBootsPrefab[i].GetComponent<SuperBall>().CurveInt);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsPower", AllBootsPrefab[i].GetComponent<SuperBall>().Speed);
                    // write it
                    CurveText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BootsCurve") + "%";

                    // write it
                    PowerText.text = AllBootsPrefab[i].GetComponent<SuperBall>().Speed + "%";
                }
            }
            

            Debug.Log(BootsCounter);



            // change texture
            Texture NewBoot = Resources.Load("Boots/" + Avaible_Boots[BootsCounter] + "") as Texture;

            // apply texture
            PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", NewBoot);

            // Save
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsCounter", BootsCounter);
        }
        else
        {

            // 1 lefter
            BootsCounterFemale = BootsCounterFemale - 1;
            // check wall
            if (BootsCounterFemale < 0)
            {
                // it will be on last one
                BootsCounterFemale = Avaible_Boots.Count - 1;
            }

            // find real integer value
            for (int i = 0; i < AllAvaible_Boots.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaible_Boots[i] == Avaible_Boots[BootsCounterFemale])
                {
                    // Same mapping for the female figure. Start reads it to load
                    // "Boots/Boots"+value onto female slot [2].
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootFemale", i);

                }
            }


            // go
            for (int i = 0; i < AllBootsPrefab.Count; i++)
            {
                // when it is the selected
                if (AllBootsPrefab[i].GetComponent<SuperBall>().TextureName == Avaible_Boots[BootsCounterFemale])
                {



                    // get CurveValues
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("FemaleBootsCurve", AllBootsPrefab[i].GetComponent<SuperBall>().CurveInt);
                    // write it
                    CurveText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleBootsCurve") + "%";

                    // write it
                    PowerText.text = AllBootsPrefab[i].GetComponent<SuperBall>().Speed + "%";
                }
            }


            Debug.Log(BootsCounterFemale);



            // change texture
            Texture NewBoot = Resources.Load("Boots/" + Avaible_Boots[BootsCounterFemale] + "") as Texture;

            // apply texture
            PlayerMeshFemale.GetComponent<Renderer>().materials[2].SetTexture("_MainTex", NewBoot);

            // Save
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsCounterFemale", BootsCounterFemale);
        }
    }

    // boot customization
    public void BootSwap_R()
    {
        // for males
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleSelected") == 0)
        {
            // 1 righter
            BootsCounter = BootsCounter + 1;
            // check wall
            if (BootsCounter > Avaible_Boots.Count - 1)
            {
                // it will be on first one
                BootsCounter = 0;
            }

            // find real integer value
            for (int i = 0; i < AllAvaible_Boots.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaible_Boots[i] == Avaible_Boots[BootsCounter])
                {
                    // The full-list position, not BootsCounter. The two differ whenever a
                    // lower-numbered boot is locked.
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Boot", i);

                }
            }

            // go
            for (int i = 0; i < AllBootsPrefab.Count; i++)
            {
                // when it is the selected
                if (AllBootsPrefab[i].GetComponent<SuperBall>().TextureName == Avaible_Boots[BootsCounter])
                {
                    // get CurveValues
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsCurve", AllBootsPrefab[i].GetComponent<SuperBall>().CurveInt);
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsPower", AllBootsPrefab[i].GetComponent<SuperBall>().Speed);
                    // write it
                    CurveText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("BootsCurve") + "%";

                    // write it
                    PowerText.text = AllBootsPrefab[i].GetComponent<SuperBall>().Speed + "%";
                }
            }


            Debug.Log(BootsCounter);



            // change texture
            Texture NewBoot = Resources.Load("Boots/" + Avaible_Boots[BootsCounter] + "") as Texture;

            // apply texture
            PlayerMesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", NewBoot);

            // Save
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsCounter", BootsCounter);
        }
        else
        {

            // 1 righter
            BootsCounterFemale = BootsCounterFemale + 1;
            // check wall
            if (BootsCounterFemale > Avaible_Boots.Count - 1)
            {
                // it will be on first one
                BootsCounterFemale = 0;
            }


            // find real integer value
            for (int i = 0; i < AllAvaible_Boots.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaible_Boots[i] == Avaible_Boots[BootsCounterFemale])
                {
                    // Position in AllAvaible_Boots for the female figure. Start turns it into the
                    // texture name "Boots"+value.
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootFemale", i);

                }
            }

            // go
            for (int i = 0; i < AllBootsPrefab.Count; i++)
            {
                // when it is the selected
                if (AllBootsPrefab[i].GetComponent<SuperBall>().TextureName == Avaible_Boots[BootsCounterFemale])
                {



                    // get CurveValues
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("FemaleBootsCurve", AllBootsPrefab[i].GetComponent<SuperBall>().CurveInt);
                    // write it
                    CurveText.text = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleBootsCurve") + "%";

                    // write it
                    PowerText.text = AllBootsPrefab[i].GetComponent<SuperBall>().Speed + "%";
                }
            }


            Debug.Log(BootsCounterFemale);


            // change texture
            Texture NewBoot = Resources.Load("Boots/" + Avaible_Boots[BootsCounterFemale] + "") as Texture;

            // apply texture
            PlayerMeshFemale.GetComponent<Renderer>().materials[2].SetTexture("_MainTex", NewBoot);

            // Save
            CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("BootsCounterFemale", BootsCounterFemale);
        }
    }

    // short customization
    public void ShortsSwap()
    {
        // for males
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleSelected") == 0)
        {
            // Shorts only step backward. Going below 0 wraps to the last short, e.g. 0 to 7 with
            // eight shorts.
            ShortCounter = ShortCounter - 1;
            // check wall
            if (ShortCounter < 0)
            {
                // it will be on last one
                ShortCounter = Avaible_Shorts.Count - 1;
            }

            // find real integer value
            for (int i = 0; i < AllAvaible_Shorts.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaible_Shorts[i] == Avaible_Shorts[ShortCounter])
                {
                    // With every short unlocked, i equals ShortCounter here. Start uses the saved
                    // value to build "Shorts/Short"+value.
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Short", i);
                }
            }

            Debug.Log(ShortCounter);

            // change texture
            Texture NewShort = Resources.Load("Shorts/" + Avaible_Shorts[ShortCounter] + "") as Texture;

            // apply texture
            PlayerMesh.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", NewShort);
        }
        else
        {
            ShortCounterFemale = ShortCounterFemale - 1;
            // check wall
            if (ShortCounterFemale < 0)
            {
                // it will be on last one
                ShortCounterFemale = Avaible_Shorts.Count - 1;
            }

            // find real integer value
            for (int i = 0; i < AllAvaible_Shorts.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaible_Shorts[i] == Avaible_Shorts[ShortCounterFemale])
                {
                    // Saved for the female figure and read by Start into female slot [1].
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ShortFemale", i);
                }
            }

            Debug.Log(ShortCounterFemale);

            // change texture
            Texture NewShort = Resources.Load("Shorts/" + Avaible_Shorts[ShortCounterFemale] + "") as Texture;

            // apply texture
            PlayerMeshFemale.GetComponent<Renderer>().materials[1].SetTexture("_MainTex", NewShort);
        }
    }

    // cloth customization
    public void ClothSwapLeft()
    {
        // for males
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleSelected") == 0)
        {
            // 1 lefter
            ClothCounter = ClothCounter - 1;
            // check wall
            if (ClothCounter < 0)
            {
                // it will be on last one
                ClothCounter = AvaibleCloth.Count - 1;
            }

            // find real integer value
            for (int i = 0; i < AllAvaibleCloth.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaibleCloth[i] == AvaibleCloth[ClothCounter])
                {
                    // The full-list position of the chosen cloth. For example, with AvaibleCloth
                    // [Cloth0, Cloth1, Cloth2, Cloth40] and ClothCounter 3, 40 is saved, and Start
                    // loads "Cloth/Cloth40".
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Cloth", i);
                }
            }

            Debug.Log(ClothCounter);


            // change texture
            Texture NewCloths = Resources.Load("Cloth/" + AvaibleCloth[ClothCounter]) as Texture;


            // apply texture
            PlayerMesh.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", NewCloths);
        }
        else
        {
            // 1 lefter
            ClothCounterFemale = ClothCounterFemale - 1;
            // check wall
            if (ClothCounterFemale < 0)
            {
                // it will be on last one
                ClothCounterFemale = AvaibleCloth.Count - 1;
            }

            // find real integer value
            for (int i = 0; i < AllAvaibleCloth.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaibleCloth[i] == AvaibleCloth[ClothCounterFemale])
                {
                    // Female counterpart, read by Start as "ClothFemale" to fill female slot [3].
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ClothFemale", i);
                }
            }

            Debug.Log(ClothCounterFemale);


            // change texture
            Texture NewCloths = Resources.Load("Cloth/" + AvaibleCloth[ClothCounterFemale]) as Texture;


            // apply texture
            PlayerMeshFemale.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", NewCloths);
        }
    }

    // cloth customization
    public void ClothSwapRight()
    {
        // for males
        if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("FemaleSelected") == 0)
        {
            // 1 righter
            ClothCounter = ClothCounter + 1;
            // check wall
            if (ClothCounter > AvaibleCloth.Count - 1)
            {
                // it will be on first one
                ClothCounter = 0;
            }

            // find real integer value
            for (int i = 0; i < AllAvaibleCloth.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaibleCloth[i] == AvaibleCloth[ClothCounter])
                {
                    // Same mapping as the left swap: the saved value is the number in the cloth name,
                    // not ClothCounter.
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Cloth", i);
                }
            }


            // change texture
            Texture NewCloths = Resources.Load("Cloth/" + AvaibleCloth[ClothCounter]) as Texture;


            // apply texture
            PlayerMesh.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", NewCloths);
        }
        else
        {
            // 1 righter
            ClothCounterFemale = ClothCounterFemale + 1;
            // check wall
            if (ClothCounterFemale > AvaibleCloth.Count - 1)
            {
                // it will be on first one
                ClothCounterFemale = 0;
            }

            // find real integer value
            for (int i = 0; i < AllAvaibleCloth.Count; i++)
            {
                // check if the same with the selectet
                if (AllAvaibleCloth[i] == AvaibleCloth[ClothCounterFemale])
                {
                    CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("ClothFemale", i);
                }
            }

            // change texture
            Texture NewCloths = Resources.Load("Cloth/" + AvaibleCloth[ClothCounterFemale]) as Texture;

            // apply texture
            PlayerMeshFemale.GetComponent<Renderer>().materials[3].SetTexture("_MainTex", NewCloths);
        }
    }

}
