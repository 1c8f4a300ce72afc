using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Text.RegularExpressions;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Shop screen for two lines of boots. Index 0 is the normal line and index 1 is the special line
/// in every per-line array below. Each line shows one unowned pair at a time, and buying it saves
/// ownership under its TextureName plus "Store".
/// </summary>
public class BuyBoots : MonoBehaviour
{

    //List for avaible boots - don't remove this comment
    public List<GameObject> AllAvaibleBoots = new List<GameObject>();
    //List for avaible boots - don't remove this comment
    public List<GameObject> AvaibleBoots_NORMAL = new List<GameObject>();
    //List for avaible boots - don't remove this comment
    public List<GameObject> AvaibleBoots_SPECIAL = new List<GameObject>();

    //Script for revealing in what right order boots are stored when consuming costume - don't remove this comment
    public List<string> YourBootses = new List<string>();
    public List<string> EarnedBootses = new List<string>();
    /// <summary>
    /// Current position in each line's list: slot 0 for normal and slot 1 for special. It needs at
    /// least two elements from the inspector, because Start writes both.
    /// </summary>
    public int[] Boots_Int;

    /// <summary>
    /// The UI arrays from here down are indexed by line (0 or 1), the same as Boots_Int.
    /// </summary>
    public Material[] ChangeBootsMaterial;

    public Text[] Gold_Price_Text;
    public Text[] Money_Price_Text;

    public GameObject[] CLothGO;
    public Text[] Special_Ball_Text, Ball_Accuracy_Text, Ball_Power_Text;

    /// <summary>
    /// Line the helper methods act on. SwipeLeft, SwipeRight and BuyBootsFunc read it instead of
    /// taking a parameter, so callers must set it first.
    /// </summary>
    int CurrenINT;

    void Start()
    {
        //Int Array for selection - don't remove this comment
        Boots_Int[0] = 0;
        // Both lines open on their first available pair.
        Boots_Int[1] = 0;
        //List with all boots
        object[] AllBootsObj = Resources.LoadAll("BootsPrefab");

        // Order comes from Resources.LoadAll, and the split below depends on it. Moving or adding
        // prefabs shifts which pairs count as normal or special.
        for (int i = 0; i < AllBootsObj.Length; i++)
        {
            AllAvaibleBoots.Add(AllBootsObj[i] as GameObject);
            // The first 32 loaded prefabs (indices 0 to 31) form the normal line. A pair is listed
            // only while its "Store" key reads 0. An unset key also reads 0, so pairs never bought
            // appear.
            if(i <= 31 && ObscuredPrefs.GetInt(AllAvaibleBoots[i].GetComponent<SuperBall>().TextureName + "Store") == 0)
            {
                AvaibleBoots_NORMAL.Add(AllAvaibleBoots[i]);
            }
            // Every prefab from index 32 on goes to the special line, with the same unowned check.
            if (i > 31 && ObscuredPrefs.GetInt(AllAvaibleBoots[i].GetComponent<SuperBall>().TextureName + "Store") == 0)
            {
                AvaibleBoots_SPECIAL.Add(AllAvaibleBoots[i]);
            }
        }
        
        // CurrenINT is still 0 here, so this clears only the normal line's perk text.
        Special_Ball_Text[CurrenINT].gameObject.SetActive(false);
        Special_Ball_Text[CurrenINT].text = string.Empty;

        //Initial Set Normal Boots for first boots array place (int)
        if (AvaibleBoots_NORMAL.Count > 0)
        {
            //Array place 0 = Normal array
            CurrenINT = 0;
            //Debug Normal Boots name
            Debug.Log(AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName);
            //Boots texture change first array place (int)
            ChangeBootsMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Boots/" + AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName) as Texture);

            //If boots is Money Type change submission text and art to money type otherwise don't touch
            if (AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MoneyBuyBool)
            {
                //Submission art and text here
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                // Money pairs show their price in the money text and hide the gold text, so only
                // one currency label is visible per line.
                Money_Price_Text[CurrenINT].text = AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }
            else
            {
                //If boots is gold type continue
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }

            
            // Cleared before the perk checks, because they append with += and would otherwise
            // stack onto the previous text.
            Special_Ball_Text[CurrenINT].gameObject.SetActive(false);
            Special_Ball_Text[CurrenINT].text = string.Empty;
            //Boots Multiplier
            if (AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MultiplierBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                Special_Ball_Text[CurrenINT].text += "EXTRA MULTIPLIER";
            }
            //Boots Bonus Points
            if (AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().BonusPointsBall)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                // The first perk found is written bare and later ones get a ", " prefix. For
                // example, bonus points plus extra time reads "BONUS POINTS, EXTRA TIME".
                if(Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "BONUS POINTS";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", BONUS POINTS";
                }
            }
            //Boots Extra Time
            if (AvaibleBoots_NORMAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TimeBallBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                if(Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "EXTRA TIME";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", EXTRA TIME";
                }   
            }
        }
        //Initial Set Special Boots for second boots array place (int)
        if (AvaibleBoots_SPECIAL.Count > 0)
        {
            //Array place 1 = Special array
            CurrenINT = 1;
            //Boots texture change second array place (int)
            ChangeBootsMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Boots/" + AvaibleBoots_SPECIAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName) as Texture);
            // The special line is reset the same way before its perks are appended.
            Special_Ball_Text[CurrenINT].gameObject.SetActive(false);
            Special_Ball_Text[CurrenINT].text = string.Empty;

            //If boots is Money Type change submission text and art to money type otherwise don't touch
            if (AvaibleBoots_SPECIAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MoneyBuyBool)
            {
                //Submission art and text here
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = AvaibleBoots_SPECIAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }
            else
            {
                //If boots is gold type continue
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = AvaibleBoots_SPECIAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }
            
            //Boots Multiplier
            if (AvaibleBoots_SPECIAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MultiplierBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                Special_Ball_Text[CurrenINT].text += "EXTRA MULTIPLIER";
            }
            //Boots Bonus Points
            if (AvaibleBoots_SPECIAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().BonusPointsBall)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                if (Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "BONUS POINTS";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", BONUS POINTS";
                }
            }
            //Boots Extra Time
            if (AvaibleBoots_SPECIAL[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TimeBallBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                if (Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "EXTRA TIME";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", EXTRA TIME";
                }
            }
        }

        //Equal for both Normal Boots & Special Boots - don't remove this comment
        // Each row shows its own line's pair; a sold-out line keeps its row as it is.
        if (AvaibleBoots_NORMAL.Count > 0)
        {
            Ball_Accuracy_Text[0].text = "Curve: " + AvaibleBoots_NORMAL[Boots_Int[0]].GetComponent<SuperBall>().CurveInt.ToString() + " %";
            Ball_Power_Text[0].text = "Power: " + AvaibleBoots_NORMAL[Boots_Int[0]].GetComponent<SuperBall>().Speed.ToString() + " %";
        }
        if (AvaibleBoots_SPECIAL.Count > 0)
        {
            Ball_Accuracy_Text[1].text = "Curve: " + AvaibleBoots_SPECIAL[Boots_Int[1]].GetComponent<SuperBall>().CurveInt.ToString() + " %";
            Ball_Power_Text[1].text = "Power: " + AvaibleBoots_SPECIAL[Boots_Int[1]].GetComponent<SuperBall>().Speed.ToString() + " %";
        }
    }

    //Switching boots to left - don't remove this comment
    public void SwipeL(int ListInt)
    {
        // Set before dispatching because SwipeLeft reads the line from CurrenINT. Values other
        // than 0 or 1 change CurrenINT but show nothing.
        CurrenINT = ListInt;
        if(ListInt == 0)
        {
            SwipeLeft(AvaibleBoots_NORMAL);
        }
        if (ListInt == 1)
        {
            SwipeLeft(AvaibleBoots_SPECIAL);
        }


    }
    //Switching boots to right - don't remove this comment
    public void SwipeR(int ListInt)
    {
        // Same dispatch as SwipeL, in the other direction.
        CurrenINT = ListInt;
        if (ListInt == 0)
        {
            SwipeRight(AvaibleBoots_NORMAL);
        }
        if (ListInt == 1)
        {
            SwipeRight(AvaibleBoots_SPECIAL);
        }

    }
    //When left button pressed through monitor - don't remove this comment
    void SwipeLeft(List<GameObject> SwipeList)
    {
        //If boots is null List Remains empty - don't remove this comment
        if(SwipeList.Count > 0)
        {
            //Decrease position in the list - don't remove this comment
            Boots_Int[CurrenINT]--;
            //If list position is smaller than 0 - don't remove this comment
            if (Boots_Int[CurrenINT] < 0)
            {
                //Set position in list to total to index maximum value - don't remove this comment
                Boots_Int[CurrenINT] = (SwipeList.Count - 1);
            }


            //Change preview boots material to item selected - don't remove this comment
            Special_Ball_Text[CurrenINT].gameObject.SetActive(false);
            Special_Ball_Text[CurrenINT].text = string.Empty;
            // The preview texture is loaded from Resources/Boots by the pair's TextureName, so
            // each prefab needs a texture of the same name there.
            ChangeBootsMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Boots/" + SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName) as Texture);

            //Text change - don't remove this comment
            Ball_Accuracy_Text[CurrenINT].text = "Curve: " + SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().GetComponent<SuperBall>().CurveInt.ToString() + " %";
            Ball_Power_Text[CurrenINT].text = "Power: " + SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().GetComponent<SuperBall>().Speed.ToString() + " %";
            

            //Boots Multiplier
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MultiplierBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                Special_Ball_Text[CurrenINT].text += "EXTRA MULTIPLIER";
            }
            //Boots Bonus Points
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().BonusPointsBall)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                if (Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "BONUS POINTS";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", BONUS POINTS";
                }
            }
            //Boots Extra Time
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TimeBallBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                if (Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "EXTRA TIME";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", EXTRA TIME";
                }
            }
            

            //If boots is Money Type change submission text and art to money type otherwise don't touch
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MoneyBuyBool)
            {
                //Submission art and text here
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }
            else
            {
                //If boots is gold type continue
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }

        }
        //If List is empty - don't remove this comment
        else
        {
            // Empty line: the gold price and the line's cloth object are hidden. The money text is
            // left as it was.
            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
            CLothGO[CurrenINT].SetActive(false);
        }
    }

    //When right button pressed through monitor - don't remove this comment
    void SwipeRight(List<GameObject> SwipeList)
    {
        //If boots is null List Remains empty - don't remove this comment
        if (SwipeList.Count > 0)
        {
            //Increase position in the list - don't remove this comment
            Boots_Int[CurrenINT]++;
            //If list position is past the last index - don't remove this comment
            if (Boots_Int[CurrenINT] > (SwipeList.Count - 1))
            {
                //Set position in list back to the first index - don't remove this comment
                Boots_Int[CurrenINT] = 0;
            }

            //Change preview boots material to item selected - don't remove this comment
            ChangeBootsMaterial[CurrenINT].SetTexture("_MainTex", Resources.Load("Boots/" + SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName) as Texture);

            //Text change - don't remove this comment
            Ball_Accuracy_Text[CurrenINT].text = "Curve: " + SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().GetComponent<SuperBall>().CurveInt.ToString() + " %";
            Ball_Power_Text[CurrenINT].text = "Power: " + SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().GetComponent<SuperBall>().Speed.ToString() + " %";

            // Perk text is reset before appending, as in SwipeLeft.
            Special_Ball_Text[CurrenINT].gameObject.SetActive(false);
            Special_Ball_Text[CurrenINT].text = string.Empty;
            //Boots Multiplier
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MultiplierBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                Special_Ball_Text[CurrenINT].text += "EXTRA MULTIPLIER";
            }
            //Boots Bonus Points
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().BonusPointsBall)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                if (Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "BONUS POINTS";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", BONUS POINTS";
                }
            }
            //Boots Extra Time
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TimeBallBool)
            {
                Special_Ball_Text[CurrenINT].gameObject.SetActive(true);
                if (Special_Ball_Text[CurrenINT].text == string.Empty)
                {
                    Special_Ball_Text[CurrenINT].text += "EXTRA TIME";
                }
                else
                {
                    Special_Ball_Text[CurrenINT].text += ", EXTRA TIME";
                }
            }

            //If boots is Money Type change submission text and art to money type otherwise don't touch
            if (SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MoneyBuyBool)
            {
                //Submission art and text here
                Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
                Money_Price_Text[CurrenINT].gameObject.SetActive(true);
                Money_Price_Text[CurrenINT].text = SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }
            else
            {
                //If boots is gold type continue
                Money_Price_Text[CurrenINT].gameObject.SetActive(false);
                Gold_Price_Text[CurrenINT].gameObject.SetActive(true);
                Gold_Price_Text[CurrenINT].text = SwipeList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price.ToString();
            }
        }
        //If List is empty - don't remove this comment
        else
        {
            // Same empty-line handling as SwipeLeft.
            Gold_Price_Text[CurrenINT].gameObject.SetActive(false);
            CLothGO[CurrenINT].SetActive(false);
        }
    }

    public GameObject Global_Gold_GO, Global_Money_GO;
    /// <summary>
    /// Entry point for the buy button. The argument picks the line: 0 for normal, 1 for special.
    /// </summary>
    public void BuySuperBall(int ListInt)
    {
        // BuyBootsFunc and the swipe refresh after it both read the line from CurrenINT.
        CurrenINT = ListInt;
        if (ListInt == 0 && AvaibleBoots_NORMAL.Count > 0)
        {
            BuyBootsFunc(AvaibleBoots_NORMAL);
        }
        if (ListInt == 1 && AvaibleBoots_SPECIAL.Count > 0)
        {
            BuyBootsFunc(AvaibleBoots_SPECIAL);
        }
    }
    /// <summary>
    /// Buys the pair currently shown in BuyList. It reads BuyList at Boots_Int[CurrenINT], so the
    /// list must be non-empty and the position in range. When the balance is below the price,
    /// nothing changes.
    /// </summary>
    private void BuyBootsFunc(List<GameObject> BuyList)
    {
            //Buy Function For Coins - don't remove this comment
            if (BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().MoneyBuyBool == false)
            {
                //Money conditions continue
                if (ObscuredPrefs.GetInt("Gold") >= BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price)
                {
                    //Mark boots as earned in store - don't remove this comment
                    ObscuredPrefs.SetInt(BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName + "Store", 1);
                    //Subscrition of cost - don't remove this comment
                    Global_Gold_GO.GetComponent<GlobalGoldScript>().CalcGold(BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price);
                    //Number taken from the boots name - don't remove this comment
                    string Regex_INT = Regex.Replace(BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName, "[^0-9]", string.Empty);
                    // Digits are taken from the name. For example, "Boots12" becomes "12" and then
                    // 12. int.Parse throws if the name holds no digits.
                    int Regex_INT_IN_INT = 0;
                    Regex_INT_IN_INT = int.Parse(Regex_INT);
                    Debug.Log("TEST BUY : " + Regex_INT_IN_INT.ToString());

                    // These lists are rebuilt only during a money purchase, so they are emptied
                    // here to start clear.
                    YourBootses.Clear();
                    EarnedBootses.Clear();

                    // Removing the bought pair shifts the later pairs down one place. Right then
                    // left brings the view back to the pair that slid into this slot. For example,
                    // removing position 2 of 5 leaves 4 pairs; right moves to 3 and left returns
                    // to 2. If the last pair was removed, right wraps to 0 and left wraps to the
                    // new last one. If the list is now empty, both calls take the hide branch.
                    BuyList.RemoveAt(Boots_Int[CurrenINT]);
                    SwipeRight(BuyList);
                    SwipeLeft(BuyList);
                    // The purchase sound plays only after a successful buy.
                    gameObject.GetComponent<PlaySingleSound>().PlaySound();
                }

            }
            else
            {
                //Money buying condition continue here - don't remove this comment
                if (ObscuredPrefs.GetInt("Money") >= BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price)
                {
                    //Mark boots as earned in store - don't remove this comment
                    ObscuredPrefs.SetInt(BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName + "Store", 1);
                    //Subscrition of cost - don't remove this comment
                    Global_Money_GO.GetComponent<globalMoney>().CalcMoney(BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().Price);
                    //Selection - don't remove this comment
                    for (int i = 0; i <= BuyList.Count; i++)
                    {
                        YourBootses.Add("Boots" + i.ToString());
                        if (ObscuredPrefs.GetInt(YourBootses[i] + "Store") == 1)
                        {
                            EarnedBootses.Add(YourBootses[i]);
                        }
                    }
                    // The saved "Boots" value is the bought pair's position among the owned names.
                    // For example, if Boots0 and Boots3 are owned and Boots3 was just bought,
                    // "Boots" becomes 1. If the name is not found, "Boots" keeps its old value.
                    for (int i = 0; i < EarnedBootses.Count; i++)
                    {
                        if ((EarnedBootses[i] + "Store") == BuyList[Boots_Int[CurrenINT]].GetComponent<SuperBall>().TextureName + "Store")
                        {
                            ObscuredPrefs.SetInt("Boots", i);
                        }
                    }
                    // The lists are emptied so the next money purchase rebuilds them from scratch.
                    YourBootses.Clear();
                    EarnedBootses.Clear();


                    // Same removal and view refresh as the gold branch.
                    BuyList.RemoveAt(Boots_Int[CurrenINT]);
                    SwipeRight(BuyList);
                    SwipeLeft(BuyList);
                    gameObject.GetComponent<PlaySingleSound>().PlaySound();
                }
            }
    }


}
