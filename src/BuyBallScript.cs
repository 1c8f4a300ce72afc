/*
 * Runs a ball shop. At start it loads every prefab in the BallsPrefab resources folder and keeps
 * the unowned ones in a second list, which SwipeLeft and SwipeRight walk with a wrapping index,
 * redrawing texture, name, stats, special labels and price. BuyBall charges the matching currency,
 * saves ownership and the current-ball index in ObscuredPrefs, drops the ball from the list and
 * redraws. When the list is empty, both swipes hide the ball display and show the all-balls
 * message.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class BuyBallScript : MonoBehaviour
{private void Start() {
        // Starts at 0 so the SwipeRight then SwipeLeft pair below lands back on index 0: with
        // three balls, right moves to 1 and left back to 0; with one ball both wrap to 0.
        YourBallInt = 0;
        // Marks the first loaded prefab as owned, so index 0 never passes the test below and is
        // never offered.
        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("SuperBall" + 0, 1);
        UnityEngine.Object[] AllBalls = Resources.LoadAll("BallsPrefab");
        for (int i = 0; i < AllBalls.Length; i++)
        {
            AllAvaibleBalls.Add(AllBalls[i] as GameObject);
        }
        for (int i = 0; i < AllAvaibleBalls.Count; i++)
        {
            // Index i is the position in the Resources.LoadAll result, so the "SuperBall" keys
            // depend on that load order. A bought ball is owned under its prefab name, as BuyBall
            // writes it and SelectionBall reads it, and is no longer offered.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("SuperBall" + i) == 0 && CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt(AllAvaibleBalls[i].name) == 0)
            {
                AvaibleBalls.Add(AllAvaibleBalls[i]);
            }
        }

        // Default texture, which stays on the material only when no ball is left to offer, since
        // the swipes below replace it whenever the list is non-empty.
        ChangeBallMaterial.SetTexture("_MainTex", Resources.Load("Balls/" + "Ball1") as Texture);
        SwipeRight();
        SwipeLeft();

    }


    /// <summary>
    /// Steps the shown ball one place back, wrapping from the first to the last, and redraws every
    /// label for it.
    /// </summary>
    public void SwipeLeft()
    {
        Ball_Power_Text.gameObject.SetActive(true);
        Ball_Lob_Text.gameObject.SetActive(true);
        // Slot counter for the special labels: each flag the ball has fills the next free slot, so
        // a ball with all three flags needs at least three entries in Special_Ball_Text.
        SpecialCounterInt = 0;
        // Clearing every slot first keeps labels from the previous ball from lingering and makes
        // the += below start from an empty string.
        for (int i = 0; i < Special_Ball_Text.Length; i++)
        {
            Special_Ball_Text[i].text = string.Empty;
            Special_Ball_Text[i].gameObject.SetActive(false);
        }


        if (AvaibleBalls.Count > 0)
        {
            YourBallInt--;
            if (YourBallInt < 0)
            {
                // Example: with four balls, stepping left from 0 gives -1, which wraps to 3.
                YourBallInt = AvaibleBalls.Count - 1;
            }

            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool)
            {
                Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(true);
                Special_Ball_Text[SpecialCounterInt].text = "EXTRA MULTIPLIER";
                SpecialCounterInt++;
            }

            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().BonusPointsBall)
            {
                Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(true);
                Special_Ball_Text[SpecialCounterInt].text += "BONUS POINTS";
                SpecialCounterInt++;
            }

            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().TimeBallBool)
            {
                Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(true);
                Special_Ball_Text[SpecialCounterInt].text += "EXTRA TIME";
                SpecialCounterInt++;
            }


            // The texture is looked up in the Balls resources folder by the prefab's TextureName
            // and put on the shared material.
            ChangeBallMaterial.SetTexture("_MainTex", Resources.Load("Balls/" + AvaibleBalls[YourBallInt].GetComponent<SuperBall>().TextureName) as Texture);
            // MoneyBuyBool picks which price label is shown; the same Price is shown under either
            // currency, and BuyBall makes the same choice when charging.
            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().MoneyBuyBool)
            {
                Money_Price_Text.text = AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
                Gold_Price_Text.gameObject.SetActive(false);
                Money_Price_Text.gameObject.SetActive(true);
            }
            else
            {
                Gold_Price_Text.text = AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
                Gold_Price_Text.gameObject.SetActive(true);
                Money_Price_Text.gameObject.SetActive(false);
            }
            Ball_Name_Text.text = AvaibleBalls[YourBallInt].GetComponent<SuperBall>().BallName;
            Ball_Power_Text.text = "Power: + " + AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed.ToString() + " %";
            Ball_Lob_Text.text = "Lob: + " + AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission.ToString() + " %";

        }
        else
        {
            GeneralBallGO.SetActive(false);
            YOU_GOT_ALL_BALLS.gameObject.SetActive(true);
            SpecialImage_Headline.gameObject.SetActive(false);
            // SpecialCounterInt was just reset to 0, so this hides the first slot, and
            // Special_Ball_Text needs at least one entry here.
            Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(false);
            Ball_Lob_Text.gameObject.SetActive(false);
            Ball_Power_Text.gameObject.SetActive(false);
            Gold_GO.SetActive(false);
        }

    }
    /// <summary>
    /// Steps forward, wrapping from the last ball back to index 0, and otherwise draws the panel as
    /// SwipeLeft does.
    /// </summary>
    public void SwipeRight()
    {
        Ball_Power_Text.gameObject.SetActive(true);
        Ball_Lob_Text.gameObject.SetActive(true);
        SpecialCounterInt = 0;
        for (int i = 0; i < Special_Ball_Text.Length; i++)
        {
            Special_Ball_Text[i].text = string.Empty;
            Special_Ball_Text[i].gameObject.SetActive(false);
        }


        if (AvaibleBalls.Count > 0)
        {
            YourBallInt++;
            // Example: with three balls, stepping from 2 gives 3, which exceeds the last index 2
            // and wraps to 0.
            if (YourBallInt > AvaibleBalls.Count - 1)
            {
                YourBallInt = 0;
            }
            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool)
            {
                Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(true);
                Special_Ball_Text[SpecialCounterInt].text = "EXTRA MULTIPLIER";
                SpecialCounterInt++;
            }

            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().BonusPointsBall)
            {
                Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(true);
                Special_Ball_Text[SpecialCounterInt].text += "BONUS POINTS";
                SpecialCounterInt++;
            }

            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().TimeBallBool)
            {
                Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(true);
                Special_Ball_Text[SpecialCounterInt].text += "EXTRA TIME";
                SpecialCounterInt++;
            }


            ChangeBallMaterial.SetTexture("_MainTex", Resources.Load("Balls/" + AvaibleBalls[YourBallInt].GetComponent<SuperBall>().TextureName) as Texture);
            if (AvaibleBalls[YourBallInt].GetComponent<SuperBall>().MoneyBuyBool)
            {
                Money_Price_Text.text = AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
                Gold_Price_Text.gameObject.SetActive(false);
                Money_Price_Text.gameObject.SetActive(true);
            }
            else
            {
                Gold_Price_Text.text = AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
                Gold_Price_Text.gameObject.SetActive(true);
                Money_Price_Text.gameObject.SetActive(false);
            }
           
            Ball_Name_Text.text = AvaibleBalls[YourBallInt].GetComponent<SuperBall>().BallName;
            Ball_Power_Text.text = "Power: + " + AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed.ToString() + " %"; 
            Ball_Lob_Text.text = "Lob: + " + AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission.ToString() + " %";
        }
        else
        {
            GeneralBallGO.SetActive(false);

            YOU_GOT_ALL_BALLS.gameObject.SetActive(true);
            Special_Ball_Text[SpecialCounterInt].gameObject.SetActive(false);
            Ball_Lob_Text.gameObject.SetActive(false);
            Ball_Power_Text.gameObject.SetActive(false);
            Gold_GO.SetActive(false);

            SpecialImage_Headline.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Buys the shown ball in the currency its MoneyBuyBool picks; it indexes AvaibleBalls at
    /// YourBallInt, so at least one ball must be on offer when it is called.
    /// </summary>
    public void BuyBall()
    {
        if (!AvaibleBalls[YourBallInt].GetComponent<SuperBall>().MoneyBuyBool)
        {
            // The Gold balance is only compared here; the Price itself is handed to CalcGold of
            // the GlobalGoldScript on Global_Gold_GO.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Gold") >= AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price)
            {
                 
                // Ownership is written under the prefab name, where Start and SelectionBall read it.
                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(AvaibleBalls[YourBallInt].name, 1);
                Global_Gold_GO.GetComponent<GlobalGoldScript>().CalcGold(AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price);
                // Finds the bought prefab in the full list by reference and saves its load-order
                // index as YourCurrentBall, the same index space the SuperBall keys use.
                for (int i = 0; i < AllAvaibleBalls.Count; i++)
                {
                    if (AllAvaibleBalls[i] == AvaibleBalls[YourBallInt])
                    {
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("YourCurrentBall", i);
                    }
                }
                // After removal the same index holds the next ball, and SwipeRight then SwipeLeft
                // cancel out to redraw it; if the last of four was bought, right wraps 3 to 0 and
                // left to 2, the new last. With nothing left, both show the all-balls view.
                AvaibleBalls.RemoveAt(YourBallInt);
                SwipeRight();
                SwipeLeft();
                this.gameObject.GetComponent<PlaySingleSound>().PlaySound();
            }
            else
            {
                // Shown for any shortfall; the money branch uses the same object.
                NotEnoughGold_GO.SetActive(true);
            }
        }
        else
        {
            // Same steps as the gold branch, but the balance comes from the Money key and the
            // Price goes to CalcMoney on Global_Money_GO.
            if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("Money") >= AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price)
            {

                CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt(AvaibleBalls[YourBallInt].name, 1);
                Global_Money_GO.GetComponent<globalMoney>().CalcMoney(AvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price);
                for (int i = 0; i < AllAvaibleBalls.Count; i++)
                {
                    if (AllAvaibleBalls[i] == AvaibleBalls[YourBallInt])
                    {
                        CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("YourCurrentBall", i);
                    }
                }
                AvaibleBalls.RemoveAt(YourBallInt);
                SwipeRight();
                SwipeLeft();
                this.gameObject.GetComponent<PlaySingleSound>().PlaySound();
            }
            else
            {
                NotEnoughGold_GO.SetActive(true);
            }
        }

    }


    /// <summary>
    /// Index into AvaibleBalls of the ball on show.
    /// </summary>
    public int YourBallInt;
    /// <summary>
    /// Every loaded prefab in Resources.LoadAll order; its indices are the ones saved under the
    /// SuperBall keys and YourCurrentBall.
    /// </summary>
    public List<GameObject> AllAvaibleBalls = new List<GameObject>();
    /// <summary>
    /// Unowned balls still on offer; shrinks by one with each purchase.
    /// </summary>
    public List<GameObject> AvaibleBalls = new List<GameObject>();
    public Material ChangeBallMaterial;

    public Text Money_Price_Text;
    public Text Gold_Price_Text;

    public Text Ball_Name_Text;
    public Text Ball_Lob_Text;
    public Text Ball_Power_Text;

    public Text[] Special_Ball_Text;


    public Image SpecialImage_Headline;
    /// <summary>
    /// Next free slot in Special_Ball_Text, reset by each swipe.
    /// </summary>
    private int SpecialCounterInt;
    public Text YOU_GOT_ALL_BALLS;

    public GameObject GeneralBallGO;
    public GameObject Gold_GO;
    public GameObject Global_Gold_GO;
    public GameObject Global_Money_GO;

    public GameObject NotEnoughGold_GO;
}
