/*
 * Loads every prefab under Resources/TattoosPrefab at Start, keeps those whose name key in
 * ObscuredPrefs reads 0, and shows the first one's texture on the "_Overlay2" slot with its price.
 * The public SwipeL, SwipeR and BuyClothScript take a slot index, store it in CurrenINT and act
 * only when it is 0. Swipes step Tattoos_Int with wraparound and redraw the texture and the price
 * label. A purchase checks the saved balance, spends through GlobalGoldScript or globalMoney,
 * writes the name key as 1, removes the item and runs a right-then-left swipe pair to bring the
 * index back into range; a short balance plays the beep instead.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

/// <summary>
/// Tattoo carousel; the image is set on the "_Overlay2" texture slot, keyed by prefab name rather
/// than a ClothName.
/// </summary>
public class BuyTattoos : MonoBehaviour
{
    /// <summary>
    /// Current list index per slot; Start sets only element 0, and element 0 is the only one the
    /// public entry points move.
    /// </summary>
    public int[] Tattoos_Int;
    public Material[] ChangeTattoosMaterial;
    public Text[] Gold_Price_Text;
    public Text[] Money_Price_Text;
    public GameObject[] CLothGO;
    /// <summary>
    /// Slot index from the last public call; every per-slot array is indexed with it, so it must be
    /// set before SwipeLeft, SwipeRight or BuyTattoosFunc run.
    /// </summary>
    private int CurrenINT;
    public GameObject Global_Gold_GO;
    public GameObject Global_Money_GO;
    /// <summary>
    /// Must carry a PlaySingleSound; it is played whenever a balance falls short of the price.
    /// </summary>
    public GameObject BeepSoundGO;
    public List<GameObject> AllAvaibleTattoos = new List<GameObject>();
    public List<GameObject> AvaibleTattoos_US = new List<GameObject>();


    // Use this for initialization
    void Start()
    {
        Tattoos_Int[0] = 0;

        // Each loaded asset is cast with "as", so a non-GameObject asset would be added as null
        // and its name read below would throw.
        Object[] tempObject = Resources.LoadAll("TattoosPrefab");
        for (int i = 0; i < tempObject.Length; i++)
        {
            AllAvaibleTattoos.Add(tempObject[i] as GameObject);

        }

        for (int i = 0; i < AllAvaibleTattoos.Count; i++)
        {
            // Ownership is keyed by the GameObject name, so renaming a prefab loses its owned
            // state and makes it purchasable again.
            if (ObscuredPrefs.GetInt(AllAvaibleTattoos[i].name) == 0)
            {
                AvaibleTattoos_US.Add(AllAvaibleTattoos[i]);
            }



        }
        // With every tattoo owned, no texture or price label is set here.
        if (AvaibleTattoos_US.Count > 0)
        {


            // The texture under Resources/Tattoos must share the prefab's name, or the overlay is
            // set to null.
            ChangeTattoosMaterial[0].SetTexture("_Overlay2", Resources.Load("Tattoos/" + AvaibleTattoos_US[Tattoos_Int[0]].name) as Texture);
            // Tattoos_Int[0] was just set to 0, so the first unowned tattoo is the one priced.
            CurrenINT = 0;
            if (AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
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
        if (ListInt == 0)
        {
            SwipeLeft(AvaibleTattoos_US);
        }
        

    }
    public void SwipeR(int ListInt)
    {
        CurrenINT = ListInt;
        if (ListInt == 0)
        {
            SwipeRight(AvaibleTattoos_US);
        }


    }
    /// <summary>
    /// Steps back with wraparound; with 3 items, 0 becomes 2.
    /// </summary>
    void SwipeLeft(List<GameObject> SwipeList)
    {
        if (SwipeList.Count > 0)
        {

            Tattoos_Int[CurrenINT]--;
            if (Tattoos_Int[CurrenINT] < 0)
            {
                Tattoos_Int[CurrenINT] = SwipeList.Count - 1;

            }


            ChangeTattoosMaterial[CurrenINT].SetTexture("_Overlay2", Resources.Load("Tattoos/" + SwipeList[Tattoos_Int[CurrenINT]].name) as Texture); 

            // Price info is read from AvaibleTattoos_US, which is the list passed in by every call
            // shown here.
            if (AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }

           
        }
        else
        {

            // On an empty list only the gold label and this slot's CLothGO are hidden; the money
            // label is left as it was.
            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);

            CLothGO[CurrenINT].SetActive(false);


        }
    }
    /// <summary>
    /// Steps forward with wraparound; with 3 items, 2 becomes 0.
    /// </summary>
    void SwipeRight(List<GameObject> SwipeList)
    {
        if (SwipeList.Count > 0)
        {

            Tattoos_Int[CurrenINT]++;

            if (Tattoos_Int[CurrenINT] > SwipeList.Count - 1)
            {
                Tattoos_Int[CurrenINT] = 0;

            }


            ChangeTattoosMaterial[CurrenINT].SetTexture("_Overlay2", Resources.Load("Tattoos/" + SwipeList[Tattoos_Int[CurrenINT]].name) as Texture);

            if (AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleTattoos_US[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price.ToString();
            }

            
        }
        else
        {

            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);

            CLothGO[CurrenINT].SetActive(false);


        }
    }
    /// <summary>
    /// The count check keeps BuyTattoosFunc from indexing an empty list; a non-zero ListInt still
    /// stores CurrenINT and does nothing else.
    /// </summary>
    public void BuyClothScript(int ListInt)
    {
        CurrenINT = ListInt;

        if (ListInt == 0 && AvaibleTattoos_US.Count > 0)
        {

            BuyTattoosFunc(AvaibleTattoos_US);

        }

    }
    /// <summary>
    /// Checks "Gold" or "Money" against the price, then spends it, saves the name key and removes
    /// the item.
    /// </summary>
    void BuyTattoosFunc(List<GameObject> BuyList)
    {
        // RealMoney false means the price is paid in Gold, true means it is paid in Money.
        if (!BuyList[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().RealMoney)
        {
            if (ObscuredPrefs.GetInt("Gold") >= BuyList[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price)
            {
                Global_Gold_GO.GetComponent<GlobalGoldScript>().CalcGold(BuyList[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price);
                ObscuredPrefs.SetInt(BuyList[Tattoos_Int[CurrenINT]].name, 1);
                // After removal the right/left swipe pair wraps the index back into range and
                // redraws the price.
                BuyList.RemoveAt(Tattoos_Int[CurrenINT]);
                // With 2 items at index 1, removal leaves one item and index 1; right steps to 2
                // and wraps to 0, left steps to -1 and wraps to 0. If the last tattoo was bought,
                // both calls take the empty branch instead.
                SwipeRight(BuyList);
                SwipeLeft(BuyList);
                gameObject.GetComponent<PlaySingleSound>().PlaySound();
            }
            else
            {
                // Short on gold: only the beep plays; nothing is spent, saved or removed.
                BeepSoundGO.GetComponent<PlaySingleSound>().PlaySound();
            }
        }
        else if (ObscuredPrefs.GetInt("Money") >= BuyList[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price)
        {
            // Same order as the gold path: spend, save the name key, remove, re-swipe, then play
            // the purchase sound.
            Global_Money_GO.GetComponent<globalMoney>().CalcMoney(BuyList[Tattoos_Int[CurrenINT]].GetComponent<ClothScript>().Price);
            ObscuredPrefs.SetInt(BuyList[Tattoos_Int[CurrenINT]].name, 1);
            BuyList.RemoveAt(Tattoos_Int[CurrenINT]);
            SwipeRight(BuyList);
            SwipeLeft(BuyList);
            gameObject.GetComponent<PlaySingleSound>().PlaySound();
        }
        else
        {
            // Short on money: only the beep plays, as on the gold path.
            BeepSoundGO.GetComponent<PlaySingleSound>().PlaySound();
        }
    }

}
