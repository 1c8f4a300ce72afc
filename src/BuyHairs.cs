/*
 * Runs a shop carousel of hair objects that are not owned yet. Start gathers entries from the
 * inspector-filled BOY and GIRL lists whose saved Hair-plus-position flag reads 0, fills the price
 * label, calls SwipeR(0) and hides both heads. Each swipe steps the slot's Hairs_Int entry with
 * wraparound, hides every listed hair and shows the chosen one tinted gray. It also picks a head
 * model and gender icons from the hair's flags and shows its gold or money price. Buying writes
 * owned flags, hands the price to the global gold or money script, hides and removes the object,
 * and redraws.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class BuyHairs : MonoBehaviour
{
    /// <summary>
    /// Selected index per slot into AllAvaibleHairs; the price labels are indexed by the same slot,
    /// and only slot 0 is driven by the public methods.
    /// </summary>
    public int[] Hairs_Int;
    public Material[] ChangeHairsMaterial;
    public Text[] Gold_Price_Text;
    public Text[] Money_Price_Text;

    public GameObject MenHeadGO;
    public GameObject WomanHeadGO;
    public GameObject MaleIconGO;
    public GameObject FemaleIconGO;
    public GameObject MenAndFemaleGO;
    /// <summary>
    /// Slot set by each public method before it calls the private swipe or buy routine, which read
    /// it instead of a parameter.
    /// </summary>
    private int CurrenINT;
    public GameObject Global_Gold_GO;
    public GameObject Global_Money_GO;
    private int NothingDubble;
    /// <summary>
    /// Unowned hairs collected in Start from the two source lists below; purchases remove entries
    /// from it.
    /// </summary>
    public List<GameObject> AllAvaibleHairs = new List<GameObject>();
    public List<GameObject> AvaibleHairs_BOY = new List<GameObject>();
    public List<GameObject> AvaibleHairs_GIRL = new List<GameObject>();


    // Use this for initialization
    void Start()
    {
        // Index 0 is the start point, and the forward wrap in SwipeRight also returns to 0.
        Hairs_Int[0] = 0;




        // BOY entries are taken from index 1 and GIRL from 0. Each owned-check is keyed "Hair"
        // plus the hair's HairPositionInt, as purchases write them.
        for (int i = 1; i < AvaibleHairs_BOY.Count; i++)
        {
            if (ObscuredPrefs.GetInt("Hair" + AvaibleHairs_BOY[i].GetComponent<HairScript>().HairPositionInt) == 0)
            {
                AllAvaibleHairs.Add(AvaibleHairs_BOY[i]);
            }
            else
            {
            }
        }
        for (int i = 0; i < AvaibleHairs_GIRL.Count; i++)
        {
            if (ObscuredPrefs.GetInt("Hair" + AvaibleHairs_GIRL[i].GetComponent<HairScript>().HairPositionInt) == 0)
            {
                AllAvaibleHairs.Add(AvaibleHairs_GIRL[i]);
            }
            else
            {
            }
        }

        if (AllAvaibleHairs.Count > 0)
        {

            CurrenINT = 0;
            // MoneyBuyBool picks the money label and otherwise the gold label; the other label is
            // switched off.
            if (AllAvaibleHairs[Hairs_Int[CurrenINT]].GetComponent<HairScript>().MoneyBuyBool)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AllAvaibleHairs[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AllAvaibleHairs[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price.ToString();
            }
            // The first hair's material color is set to gray before SwipeR moves the selection on.
            AllAvaibleHairs[Hairs_Int[CurrenINT]].GetComponent<Renderer>().materials[0].SetColor("_Color", Color.gray);



        }
        else
        {

            //AllClothesBought
        }

        // SwipeR(0) advances from index 0 to 1 and draws that hair with its head; with one item it
        // wraps back to 0, and with none it only hides the gold label. The lines below then switch
        // both heads off, so no head shows at first.
        SwipeR(0);

        WomanHeadGO.SetActive(false);
        MenHeadGO.SetActive(false);




    }
    public void SwipeL(int ListInt)
    {
        CurrenINT = ListInt;
        // Other slot numbers only update CurrenINT.
        if (ListInt == 0)
        {
            SwipeLeft(AllAvaibleHairs);
        }


    }
    public void SwipeR(int ListInt)
    {
        CurrenINT = ListInt;
        if (ListInt == 0)
        {
            SwipeRight(AllAvaibleHairs);
        }


    }
    void SwipeLeft(List<GameObject> SwipeList)
    {
        if (SwipeList.Count > 0)
        {
            Hairs_Int[CurrenINT]--;
            // Below 0 wraps to the last item; with 4 items, index 0 goes to 3.
            if (Hairs_Int[CurrenINT] < 0)
            {
                Hairs_Int[CurrenINT] = SwipeList.Count - 1;

            }
            // SwipeL and BuyHairsFunc pass AllAvaibleHairs as SwipeList, so this count matches the
            // list being hidden. Every hair is hidden first so only the selected one stays
            // visible, and the if test skips entries whose object has been destroyed.
            for (int i = 0; i < AllAvaibleHairs.Count; i++)
            {


                if (AllAvaibleHairs[i])
                {
                    SwipeList[i].SetActive(false);
                }
            }
            SwipeList[Hairs_Int[CurrenINT]].SetActive(true);

            SwipeList[Hairs_Int[CurrenINT]].GetComponent<Renderer>().materials[0].SetColor("_Color", Color.gray);

            // All five head and icon objects are switched off first so only those chosen below
            // stay on.
            MenHeadGO.SetActive(false);
            WomanHeadGO.SetActive(false);
            MaleIconGO.SetActive(false);
            FemaleIconGO.SetActive(false);
            MenAndFemaleGO.SetActive(false);
            // Hairs for both genders show the combined icon and pick a head by position: 30 and
            // above gets the woman head, below it the man head, so position 41 shows the woman
            // head and 22 the man head. Otherwise BoyBool picks the man head and male icon, and
            // anything else the woman head and female icon.
            if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().BothGendersBool)
            {
                MenAndFemaleGO.SetActive(true);
                if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt >= 30)
                {
                    WomanHeadGO.SetActive(true);

                }
                else
                {
                    MenHeadGO.SetActive(true);

                }
            }
            else if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().BoyBool)
            {
                MenHeadGO.SetActive(true);
                MaleIconGO.SetActive(true);
            }
            else
            {
                WomanHeadGO.SetActive(true);
                FemaleIconGO.SetActive(true);

            }
            // MoneyBuyBool shows the money label with the price and otherwise the gold label; the
            // other label is hidden.
            if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().MoneyBuyBool)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price.ToString();
            }


        }
        else
        {

            // With an empty list only the gold label is hidden; heads, icons and the money label
            // keep their last state.
            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);

        }
    }
    void SwipeRight(List<GameObject> SwipeList)
    {
        if (SwipeList.Count > 0)
        {

            Hairs_Int[CurrenINT]++;

            // Past the end wraps to 0, matching the start index in Start; with 4 items, 3 goes to
            // 0.
            if (Hairs_Int[CurrenINT] > SwipeList.Count - 1)
            {
                Hairs_Int[CurrenINT] = 0;

            }

            // Same hide-all step as SwipeLeft, bounded here by SwipeList itself.
            for (int i = 0; i < SwipeList.Count; i++)
            {


                if (SwipeList[i])
                {
                    SwipeList[i].SetActive(false);
                }
            }

            SwipeList[Hairs_Int[CurrenINT]].SetActive(true);
            SwipeList[Hairs_Int[CurrenINT]].GetComponent<Renderer>().materials[0].SetColor("_Color", Color.gray);

            MenHeadGO.SetActive(false);
            WomanHeadGO.SetActive(false);
            MaleIconGO.SetActive(false);
            FemaleIconGO.SetActive(false);
            MenAndFemaleGO.SetActive(false);
            // Head and icon choice matches SwipeLeft, with both-gender hairs split at position 30.
            if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().BothGendersBool)
            {
                MenAndFemaleGO.SetActive(true);
                if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt >= 30)
                {
                    WomanHeadGO.SetActive(true);

                }
                else
                {
                    MenHeadGO.SetActive(true);

                }
            }
            else if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().BoyBool)
            {
                MenHeadGO.SetActive(true);
                MaleIconGO.SetActive(true);
            }
            else
            {
                WomanHeadGO.SetActive(true);
                FemaleIconGO.SetActive(true);

            }
            if (SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().MoneyBuyBool)
            {
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price.ToString();
            }
            else
            {
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price.ToString();
            }


        }
        else
        {

            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);

        }
    }
    public void BuyHairScript(int ListInt)
    {
        CurrenINT = ListInt;

        // BuyHairsFunc indexes the list directly, so the empty case is stopped here.
        if (ListInt == 0 && AllAvaibleHairs.Count > 0)
        {

            BuyHairsFunc(AllAvaibleHairs);

        }


    }
    void BuyHairsFunc(List<GameObject> BuyList)
    {
        // Gold-priced hairs compare the price with the saved Gold balance; with too little gold
        // nothing happens.
        if (!BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().MoneyBuyBool)
        {

            if (ObscuredPrefs.GetInt("Gold") >= BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price)
            {
                // Positions are linked in pairs, 19 with 43, 21 with 42 and 22 with 41, and buying
                // either one writes owned flags for both; buying 42 sets Hair21 and Hair42. Only
                // the bought object leaves the current list, and its partner is filtered out the
                // next time Start builds it.
                if (BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 19 || BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 43)
                {
                    ObscuredPrefs.SetInt("Hair19", 1);
                    ObscuredPrefs.SetInt("Hair43", 1);
                    NothingDubble++;
                }
                if (BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 21 || BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 42)
                {
                    ObscuredPrefs.SetInt("Hair21", 1);
                    ObscuredPrefs.SetInt("Hair42", 1);
                    NothingDubble++;
                }
                if (BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 22 || BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 41)
                {
                    ObscuredPrefs.SetInt("Hair22", 1);
                    ObscuredPrefs.SetInt("Hair41", 1);
                    NothingDubble++;
                }

                // The bought position's own flag is also written, which covers positions outside
                // the three pairs.
                ObscuredPrefs.SetInt("Hair" + BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt, 1);

                Global_Gold_GO.GetComponent<GlobalGoldScript>().CalcGold(BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price);
                // The object is hidden before RemoveAt because the swipe loops no longer reach it
                // after removal, so it would otherwise stay visible.
                BuyList[Hairs_Int[CurrenINT]].SetActive(false);
                BuyList.RemoveAt(Hairs_Int[CurrenINT]);
                // The right-then-left pair wraps the index after RemoveAt and redraws; with no item
                // left, both hide the price.
                SwipeRight(BuyList);
                SwipeLeft(BuyList);
                gameObject.GetComponent<PlaySingleSound>().PlaySound();
            }

        }
        else if (ObscuredPrefs.GetInt("Money") >= BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price)
        {
            // Money-priced hairs use the saved Money balance; the flag writes match the gold
            // branch, but the hair's own flag is written first here.
            ObscuredPrefs.SetInt("Hair" + BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt, 1);
            if (BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 19 || BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 43)
            {
                ObscuredPrefs.SetInt("Hair19", 1);
                ObscuredPrefs.SetInt("Hair43", 1);
                NothingDubble++;
            }
            if (BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 21 || BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 42)
            {
                ObscuredPrefs.SetInt("Hair21", 1);
                ObscuredPrefs.SetInt("Hair42", 1);
                NothingDubble++;
            }
            if (BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 22 || BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().HairPositionInt == 41)
            {
                ObscuredPrefs.SetInt("Hair22", 1);
                ObscuredPrefs.SetInt("Hair41", 1);
                NothingDubble++;
            }
            // The price goes to the global money script, then the object is hidden, removed and
            // redrawn as in the gold branch.
            Global_Money_GO.GetComponent<globalMoney>().CalcMoney(BuyList[Hairs_Int[CurrenINT]].GetComponent<HairScript>().Price);
            BuyList[Hairs_Int[CurrenINT]].SetActive(false);
            BuyList.RemoveAt(Hairs_Int[CurrenINT]);
            NothingDubble = 0;
            SwipeRight(BuyList);
            SwipeLeft(BuyList);
            gameObject.GetComponent<PlaySingleSound>().PlaySound();
        }
    }
}
