/*
 * Loads every cloth prefab, splits the unowned ones into three shop ranges by load index, and runs
 * one carousel per range that shows the item's texture and price. Start fills the lists and shows
 * the first item of each non-empty range. The public SwipeL, SwipeR and BuyClothScript set
 * CurrenINT to a range and then call private helpers. The helpers use CurrenINT to index
 * Cloth_Int, ChangeClothMaterial, the price labels and CLothGO, so CurrenINT must name the range
 * of the list passed in. A purchase checks "Gold" or "Money" in ObscuredPrefs, marks the item
 * owned, saves a number under "Cloth", removes it from its range and refreshes the carousel.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;

/// <summary>
/// Three ranges: 0 US, 1 EURO, 2 NATIONAL. Cloth_Int holds the current position in each range, and
/// CurrenINT selects which range the shared helpers act on.
/// </summary>
public class BuyCloth : MonoBehaviour {

    /// <summary>
    /// Per-range cursor into the matching AvaibleCloth list; the swipe helpers wrap it back into 0
    /// to Count minus 1.
    /// </summary>
    public int[] Cloth_Int;
    public List<string> YourClothes = new List<string>();
    public List<string> EarnedClothes = new List<string>();
    /// <summary>
    /// Every prefab from "ClothPrefabs" in load order; the index alone decides the range in Start,
    /// so adding or removing a prefab can move later items into another range.
    /// </summary>
    public List<GameObject> AllAvaibleCloth = new List<GameObject>();
    /// <summary>
    /// The range lists hold only unowned items and shrink on purchase; a bought item stays out
    /// after a restart because Start skips any item whose "Store" key is set.
    /// </summary>
    public List<GameObject> AvaibleCloth_US = new List<GameObject>();
    public List<GameObject> AvaibleCloth_EURO = new List<GameObject>();
    public List<GameObject> AvaibleCloth_NATIONAL = new List<GameObject>();
    
    /// <summary>
    /// One material per range, indexed like Cloth_Int; its _MainTex is swapped to the texture at
    /// "Cloth/" plus the shown item's ClothName.
    /// </summary>
    public Material[] ChangeClothMaterial;

    /// <summary>
    /// Paired per range: for a shown item one label of the pair is active and the other hidden,
    /// chosen by RealMoney.
    /// </summary>
    public Text[] Gold_Price_Text;
    public Text[] Money_Price_Text;

    /// <summary>
    /// Per-range panel, hidden by the swipe helpers once that range has no items left.
    /// </summary>
    public GameObject[] CLothGO; 

    /// <summary>
    /// Set by each public entry point, and by Start just before it fills a range's labels.
    /// </summary>
    private int CurrenINT;
    /// <summary>
    /// A purchase calls CalcGold or CalcMoney on these objects' components with the item's price.
    /// </summary>
    public GameObject Global_Gold_GO;
    public GameObject Global_Money_GO;
	// Use this for initialization
    void Start()
    {
        // Cloth_Int needs at least three elements; each range starts at its first item.
        Cloth_Int[0] = 0;
        Cloth_Int[1] = 0;
        Cloth_Int[2] = 0;

        
        UnityEngine.Object[] AllCloth = Resources.LoadAll("ClothPrefabs");
        for (int i = 0; i < AllCloth.Length; i++)
        {
            AllAvaibleCloth.Add(AllCloth[i] as GameObject);
        }


        // Ranges are split by load index: 0–24 US (25 items), 25–48 EURO (24), 49 onward NATIONAL.
        // Only items whose "Store" key is 0 are offered.
        for (int i = 0; i < AllAvaibleCloth.Count; i++)
        {
            // Example with 60 prefabs: indices 0–24 go to US, 25–48 to EURO, 49–59 (11 items) to
            // NATIONAL; if the item at index 10 is already owned, US ends with 24 items.
            if (i <= 24 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllAvaibleCloth[i].GetComponent<ClothScript>().ClothName + "Store") == 0)//US CLOTHS
            {
                AvaibleCloth_US.Add(AllAvaibleCloth[i]);
            }

            if (i > 24 && i <= 48 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllAvaibleCloth[i].GetComponent<ClothScript>().ClothName + "Store") == 0)//EURO CLOTHS
            {
                AvaibleCloth_EURO.Add(AllAvaibleCloth[i]);
            }

            if (i > 48 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllAvaibleCloth[i].GetComponent<ClothScript>().ClothName + "Store") == 0)//NATIONAL CLOTHS
            {
                AvaibleCloth_NATIONAL.Add(AllAvaibleCloth[i]);
            }
        }


        // Start shows each range's first item directly. An empty range leaves its UI as set in the
        // scene.
        if (AvaibleCloth_US.Count > 0)
        {
            // Cloth_Int[0] is 0 here, so this shows the range's first item; the price block below
            // repeats the swipe helpers' label logic for range 0.
            ChangeClothMaterial[0].SetTexture("_MainTex", Resources.Load("Cloth/" + AvaibleCloth_US[Cloth_Int[0]].GetComponent<ClothScript>().ClothName) as Texture);
            CurrenINT = 0;
            if (AvaibleCloth_US[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleCloth_US[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleCloth_US[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }

        }
        else
        {
        }



        if (AvaibleCloth_EURO.Count > 0)
        {
            ChangeClothMaterial[1].SetTexture("_MainTex", Resources.Load("Cloth/" + AvaibleCloth_EURO[Cloth_Int[1]].GetComponent<ClothScript>().ClothName) as Texture);
            // Set before the price block, since the labels below are indexed through CurrenINT,
            // not a literal 1.
            CurrenINT = 1;
            if (AvaibleCloth_EURO[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleCloth_EURO[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleCloth_EURO[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
        }
        else
        {
        }

        if (AvaibleCloth_NATIONAL.Count > 0)
        {
            ChangeClothMaterial[2].SetTexture("_MainTex", Resources.Load("Cloth/" + AvaibleCloth_NATIONAL[Cloth_Int[2]].GetComponent<ClothScript>().ClothName) as Texture);
            // Start leaves CurrenINT at the last non-empty range it filled; each public entry
            // point sets it again before use.
            CurrenINT = 2;
            if (AvaibleCloth_NATIONAL[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleCloth_NATIONAL[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleCloth_NATIONAL[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
        }
        else
        {
        }


    }

    /// <summary>
    /// Only ListInt 0–2 acts; other values change CurrenINT and do nothing else.
    /// </summary>
    public void SwipeL(int ListInt)
    {
        // Example: SwipeL(1) pairs the EURO list with Cloth_Int[1], material 1, labels 1 and panel
        // 1.
        CurrenINT = ListInt;
        if(ListInt == 0)
        {
         SwipeLeft(AvaibleCloth_US);
        }
        if (ListInt == 1)
        {
            SwipeLeft(AvaibleCloth_EURO);
        }
        if (ListInt == 2)
        {
            SwipeLeft(AvaibleCloth_NATIONAL);
        }
    }
    public void SwipeR(int ListInt)
    {
        CurrenINT = ListInt;
        if (ListInt == 0)
        {
            SwipeRight(AvaibleCloth_US);
        }
        if (ListInt == 1)
        {
            SwipeRight(AvaibleCloth_EURO);
        }
        if (ListInt == 2)
        {
            SwipeRight(AvaibleCloth_NATIONAL);
        }
    }
    /// <summary>
    /// An empty list hides the gold label and the range's panel. The money label is left as it was.
    /// </summary>
    private void SwipeLeft(List<GameObject> SwipeList)
    {
        
        
        

        if (SwipeList.Count > 0)
        {
            // Example: cursor 0 in a 5-item list steps to -1 and wraps to 4.
            Cloth_Int[CurrenINT]--;
            if (Cloth_Int[CurrenINT] < 0)
            {
                Cloth_Int[CurrenINT] = SwipeList.Count - 1;
            }
            ChangeClothMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Cloth/" + SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().ClothName) as Texture);


            // RealMoney shows the money label and hides the gold one; otherwise the reverse.
            if (SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }

        }
        else
        {
            // This branch also runs after the last item of a range is bought, because BuyClothFunc
            // swipes the now empty list.
            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
            CLothGO[CurrenINT].SetActive(false);
        }
        
    }

    private void SwipeRight(List<GameObject> SwipeList)
    {
        

        
        if (SwipeList.Count > 0)
        {

            // Example: cursor 4 in a 5-item list becomes 5 and wraps to 0.
            Cloth_Int[CurrenINT]++;
            if (Cloth_Int[CurrenINT] > SwipeList.Count - 1)
            {
                Cloth_Int[CurrenINT] = 0;
            }
            ChangeClothMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Cloth/" + SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().ClothName) as Texture);
            if (SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
        }
        else
        {
            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
            CLothGO[CurrenINT].SetActive(false);
        }
    }

    /// <summary>
    /// The Count checks matter because BuyClothFunc indexes the list without checking. A ListInt
    /// outside 0–2 only changes CurrenINT.
    /// </summary>
    public void BuyClothScript(int ListInt)
    {
        CurrenINT = ListInt;
        if (ListInt == 0 && AvaibleCloth_US.Count > 0)
        {
            BuyClothFunc(AvaibleCloth_US);
        }
        if (ListInt == 1 && AvaibleCloth_EURO.Count > 0)
        {
            BuyClothFunc(AvaibleCloth_EURO);
        }
        if (ListInt == 2 && AvaibleCloth_NATIONAL.Count > 0)
        {
            BuyClothFunc(AvaibleCloth_NATIONAL);
        }
  
    }
    private void BuyClothFunc(List<GameObject> BuyList)
    {


        // If the balance is short, neither branch does anything.
        if (!BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
        {
            // An equal balance is enough, since the comparison is >=.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold") >= BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price)
            {
                // This is the same key Start checks, so the item is not offered again after a
                // restart.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().ClothName + "Store", 1);
                
                Global_Gold_GO.GetComponent<GlobalGoldScript>().CalcGold(BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price);
                // Read while the item is still in the list; RemoveAt below drops it.
                string ClothNameString = BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().ClothName;
                int ClothNumber = 0;
                // Gold purchases save the digits of the name joined together, for example
                // "Cloth12" gives 12. A name without digits makes int.Parse throw a
                // FormatException.
                ClothNumber = int.Parse(Regex.Replace(ClothNameString, "[^0-9]", ""));
                Debug.Log("TEST BUY : " + ClothNumber);
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Cloth", ClothNumber);


                // Scratch lists are emptied so the next purchase starts from nothing.
                YourClothes.Clear();
                EarnedClothes.Clear();
                // Same step as the ball shop: remove the item, then right and left to show
                // whichever item now fills this position.
                BuyList.RemoveAt(Cloth_Int[CurrenINT]);
                // Trace: buying index 2 of 3 leaves 2 items; right steps to 3 and wraps to 0, left
                // steps to -1 and wraps to 1, the new last item. Buying a range's only item leaves
                // it empty, and both calls take the empty branch.
                SwipeRight(BuyList);
                SwipeLeft(BuyList);

                this.gameObject.GetComponent<PlaySingleSound>().PlaySound();

            }
        }
        else
        {
            // Mirrors the gold path, reading "Money" and calling CalcMoney instead of CalcGold.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Money") >= BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price)
            {
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().ClothName + "Store", 1);
                Global_Money_GO.GetComponent<globalMoney>().CalcMoney(BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().Price);
                
                // Money purchases save the cloth's number too, as the gold path does: "Cloth5"
                // gives 5.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("Cloth", int.Parse(Regex.Replace(BuyList[Cloth_Int[CurrenINT]].GetComponent<ClothScript>().ClothName, "[^0-9]", "")));

                YourClothes.Clear();
                EarnedClothes.Clear();
                // The key, the charge and the number are written before RemoveAt, while
                // Cloth_Int[CurrenINT] still points at the bought item.
                BuyList.RemoveAt(Cloth_Int[CurrenINT]);
                SwipeRight(BuyList);
                SwipeLeft(BuyList);

                // The sound plays only after a completed purchase; a short balance shows nothing.
                this.gameObject.GetComponent<PlaySingleSound>().PlaySound();

            }
        }
        
    }
}
