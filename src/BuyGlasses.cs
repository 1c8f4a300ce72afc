/*
 * Runs a shop carousel of glasses that are not owned yet, and handles buying them. Start loads
 * every prefab from the GlassesPrefab resources folder and keeps those whose saved ClothName flag
 * reads 0. It shows the first one by setting a texture on a material and filling the gold or money
 * price label. SwipeL and SwipeR store the slot in CurrenINT, then step that slot's Glasses_Int
 * entry with wraparound and redraw. Buying checks the saved balance, hands the price to the global
 * gold or money script, writes the owned flag, removes the item and redraws.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class BuyGlasses : MonoBehaviour
{
    /// <summary>
    /// Selected index into AvaibleGlasses_US for each slot; materials, price labels and cloth
    /// objects use the same slot number. Start writes element 0, so the array needs at least one
    /// element.
    /// </summary>
    public int[] Glasses_Int;
    public Material[] ChangeGlassesMaterial;
    public Text[] Gold_Price_Text;
    public Text[] Money_Price_Text;
    public GameObject[] CLothGO;
    /// <summary>
    /// Slot from the last public call; SwipeLeft, SwipeRight and BuyGlassesFunc read it instead of
    /// taking a slot argument, so each public method assigns it first.
    /// </summary>
    private int CurrenINT;
    public GameObject Global_Gold_GO;
    public GameObject Global_Money_GO;
    public List<GameObject> AllAvaibleGlasses = new List<GameObject>();
    /// <summary>
    /// Unowned subset filled in Start; purchases remove entries, so its count and order shift
    /// during play.
    /// </summary>
    public List<GameObject> AvaibleGlasses_US = new List<GameObject>();


    // Use this for initialization
    void Start()
    {
        Glasses_Int[0] = 0;

        // LoadAll returns every asset in the folder; the as cast gives null for any asset that is
        // not a GameObject.
        Object[] tempObject = Resources.LoadAll("GlassesPrefab");
        for (int i = 0; i < tempObject.Length; i++)
        {
            AllAvaibleGlasses.Add(tempObject[i] as GameObject);

        }
        for (int i = 0; i < AllAvaibleGlasses.Count; i++)
        {
            // A ClothName whose saved flag reads 0 counts as unowned; buying writes 1 under the
            // same key, so bought glasses are left out on the next Start.
            if (ObscuredPrefs.GetInt(AllAvaibleGlasses[i].GetComponent<ClothScript>().ClothName) == 0)
            {
                AvaibleGlasses_US.Add(AllAvaibleGlasses[i]);
            }



        }
        if (AvaibleGlasses_US.Count > 0)
        {
            // The texture is loaded from Glasses/ plus the same ClothName, so each prefab needs a
            // texture of that name. With an empty list none of this runs and the display keeps its
            // previous texture and labels.
            ChangeGlassesMaterial[0].SetTexture("_MainTex", Resources.Load("Glasses/" + AvaibleGlasses_US[Glasses_Int[0]].GetComponent<ClothScript>().ClothName) as Texture);
            CurrenINT = 0;
            // RealMoney selects the money label and otherwise the gold label; the other label is
            // switched off so only one price shows.
            if (AvaibleGlasses_US[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleGlasses_US[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleGlasses_US[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }


        }
        else
        {

            //All Clothes Bought
        }
    }
  
    public void SwipeL(int ListInt)
    {
        CurrenINT = ListInt;
        // Any other slot number only updates CurrenINT.
        if (ListInt == 0)
        {
            SwipeLeft(AvaibleGlasses_US);
        }
        

    }
    public void SwipeR(int ListInt)
    {
        CurrenINT = ListInt;
        if (ListInt == 0)
        {
            SwipeRight(AvaibleGlasses_US);
        }


    }
    void SwipeLeft(List<GameObject> SwipeList)
    {
        if (SwipeList.Count > 0)
        {

            Glasses_Int[CurrenINT]--;
            // Wraps below zero to the last item: with 3 items, index 0 steps to 2.
            if (Glasses_Int[CurrenINT] < 0)
            {
                Glasses_Int[CurrenINT] = SwipeList.Count - 1;

            }


            ChangeGlassesMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Glasses/" + SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().ClothName) as Texture);

            if (SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }

           
        }
        else
        {

            // With nothing left, the gold label and this slot's cloth object are hidden.
            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);

            CLothGO[CurrenINT].SetActive(false);


        }
    }
    void SwipeRight(List<GameObject> SwipeList)
    {
        if (SwipeList.Count > 0)
        {

            Glasses_Int[CurrenINT]++;

            // Wraps past the end to zero: with 3 items, index 2 steps to 0.
            if (Glasses_Int[CurrenINT] > SwipeList.Count - 1)
            {
                Glasses_Int[CurrenINT] = 0;

            }


            ChangeGlassesMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Glasses/" + SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().ClothName) as Texture);

            if (SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }



        }
        else
        {

            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);

            CLothGO[CurrenINT].SetActive(false);


        }
    }
    public void BuyClothScript(int ListInt)
    {
        CurrenINT = ListInt;

        // BuyGlassesFunc indexes the list directly, so the empty case is stopped here.
        if (ListInt == 0 && AvaibleGlasses_US.Count > 0)
        {

            BuyGlassesFunc(AvaibleGlasses_US);

        }

    }
    void BuyGlassesFunc(List<GameObject> BuyList)
    {
        if (!BuyList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
        {
            // Gold items compare the price with the saved Gold balance; with too little gold
            // nothing happens.
            if (ObscuredPrefs.GetInt("Gold") >= BuyList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price)
            {
                Global_Gold_GO.GetComponent<GlobalGoldScript>().CalcGold(BuyList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price);
                ObscuredPrefs.SetInt(BuyList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().ClothName, 1);
                BuyList.RemoveAt(Glasses_Int[CurrenINT]);
                // After RemoveAt, the next item slides into the current index, and this
                // right-then-left pair lands back on it and redraws. With 3 items and index 2
                // bought, 2 remain: right wraps 3 to 0, left wraps -1 to 1, showing the new last
                // item.
                SwipeRight(BuyList);
                SwipeLeft(BuyList);
                gameObject.GetComponent<PlaySingleSound>().PlaySound();
            }
        }
        else if (ObscuredPrefs.GetInt("Money") >= BuyList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price)
        {
            // Money items use the saved Money balance and the global money script, with the same
            // flag write, removal and redraw.
            Global_Money_GO.GetComponent<globalMoney>().CalcMoney(BuyList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().Price);
            ObscuredPrefs.SetInt(BuyList[Glasses_Int[CurrenINT]].GetComponent<ClothScript>().ClothName, 1);
            BuyList.RemoveAt(Glasses_Int[CurrenINT]);
            SwipeRight(BuyList);
            SwipeLeft(BuyList);
            gameObject.GetComponent<PlaySingleSound>().PlaySound();
        }
    }

}
