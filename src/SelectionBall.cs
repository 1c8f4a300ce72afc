/*
 * Builds the ball-selection carousel. Start loads every ball prefab and splits them by ownership
 * and by currency. It then rebuilds AllAvaibleBalls as owned balls by descending Prezission,
 * followed by unowned gold balls and unowned money balls, each by ascending Price. SwipeLeft and
 * SwipeRight step YourBallInt through that list with wraparound; they show the ball's texture,
 * stats and price, switch between the owned and locked border, and write the ball's perk flags and
 * load-order index to ObscuredPrefs. BuyCurrentBall charges for the shown ball, marks it owned
 * under its prefab name and calls RecalcBalls, which redraws the same ball. Start must run before
 * any swipe or purchase, since it fills the lists and maps the saved index.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class SelectionBall : MonoBehaviour
{
    /// <summary>
    /// Index into AllAvaibleBalls in its regrouped display order, not into the load order; Start
    /// converts the saved load-order index into it.
    /// </summary>
    public int YourBallInt;
    public Material ChangeBallMaterial;

    public Text Accuracy_Text;
    public Text Power_Text;
    public Text Accuracy_Text_Locked;
    public Text Power_Text_Locked;

    public GameObject BallBorderUI;
    public GameObject BallBorderUI_Locked;

    public Text MoneyText;
    public Text Gold_Text;

    /// <summary>
    /// After Start this holds the display order that the swipes index into; RecalcBalls does not
    /// rebuild it.
    /// </summary>
    public List<GameObject> AllAvaibleBalls = new List<GameObject>();
    /// <summary>
    /// Balls whose prefab name maps to 1 in ObscuredPrefs, filled once in Start.
    /// </summary>
    public List<GameObject> YouHaveItBalls = new List<GameObject>();

    /// <summary>
    /// Start removes owned balls from this list and from MoneyBalls, so they end up holding only
    /// unowned gold and unowned money balls.
    /// </summary>
    public List<GameObject> GoldBalls = new List<GameObject>();
    public List<GameObject> MoneyBalls = new List<GameObject>();
    public Material Cloth_Material;
    public Material Player_Material;

    /// <summary>
    /// Whether the shown ball is owned, recomputed on every swipe from the prefab-name key.
    /// </summary>
    public bool HaveBoolTrue = false;
    public GameObject GlobalGoldGO;
    public GameObject GlobalMoneyGO;
    public GameObject NotEnougGold;
    public GameObject NotEnougMoney;
    /// <summary>
    /// May be left empty; the swipes call CalcIt on it only when it is set.
    /// </summary>
    public GameObject TotalStatsGO;
    // Every ball in load order, the order "YourCurrentBall" counts in.
    Object[] BallsObj;

    void Start () {
		Cloth_Material.color = Color.white;
		Player_Material.color = Color.white;
        // Marks the key "Ball00" as owned, so a prefab with that name counts as owned from the
        // first run.
        ObscuredPrefs.SetInt("Ball" + "00", 1);
        // Load-order index written by the swipes; at the end of Start it is replaced by the
        // matching position in the regrouped list.
        YourBallInt = ObscuredPrefs.GetInt("YourCurrentBall");
        // BallsObj keeps this load order for the whole session, and the saved current-ball index
        // refers to it.
        BallsObj = Resources.LoadAll("BallsPrefab");
        AllAvaibleBalls.Clear();
        for (int i = 0; i < BallsObj.Length; i++)
        {
            AllAvaibleBalls.Add(BallsObj[i] as GameObject);
        }

        for (int i = 0; i < AllAvaibleBalls.Count; i++)
        {
            // Ownership is keyed by prefab name. An owned ball is added here and also to its
            // currency list below, from which it is removed afterwards.
            if (ObscuredPrefs.GetInt(AllAvaibleBalls[i].name) == 1)
            {
                YouHaveItBalls.Add(AllAvaibleBalls[i]);
            }

			// Balls with MoneyBuyBool set cost money; all others cost gold.
			if (AllAvaibleBalls[i].GetComponent<SuperBall>().MoneyBuyBool == true)
            {
                MoneyBalls.Add(AllAvaibleBalls[i]);
            }
            else
            {
                GoldBalls.Add(AllAvaibleBalls[i]);
            }
        }
        int LeftBalls = 0;
        // Removes owned balls from GoldBalls. After RemoveAt, i-- makes the loop re-check the
        // element that shifted into slot i, and break stops comparing against the removed ball.
        for (int i = 0; i < GoldBalls.Count; i++)
        {
            for (int f = 0; f < YouHaveItBalls.Count; f++)
            {
                if (GoldBalls[i] == YouHaveItBalls[f])
                {
                    GoldBalls.RemoveAt(i);
                    LeftBalls = LeftBalls + 1;
                    i--;
                    break;
                }
            }
        }
        int LeftBallsMoney = 0;
        // Same removal of owned balls, applied to MoneyBalls.
        for (int i = 0; i < MoneyBalls.Count; i++)
        {
            for (int f = 0; f < YouHaveItBalls.Count; f++)
            {
                if (MoneyBalls[i] == YouHaveItBalls[f])
                {
                    MoneyBalls.RemoveAt(i);
                    LeftBallsMoney = LeftBallsMoney + 1;
                    i--;
                    break;
                }
            }
        }

        // Refilled in display order: owned balls, then unowned gold balls, then unowned money
        // balls.
        AllAvaibleBalls.Clear();
        if (YouHaveItBalls.Count > 0)
        {
            // Comparing b to a sorts by Prezission descending, e.g. 80, 60, 45.
            YouHaveItBalls.Sort(delegate (GameObject a, GameObject b)
            {
                return b.GetComponent<SuperBall>().Prezission.CompareTo(a.GetComponent<SuperBall>().Prezission);
            });
        }
        for (int i = 0; i < YouHaveItBalls.Count; i++)
        {
            AllAvaibleBalls.Add(YouHaveItBalls[i]);
        }

        if (GoldBalls.Count > 0)
        {
            // Comparing a to b sorts by Price ascending, e.g. 100, 250, 900; the money group below
            // is sorted the same way.
            GoldBalls.Sort(delegate (GameObject a, GameObject b)
            {
                return a.GetComponent<SuperBall>().Price.CompareTo(b.GetComponent<SuperBall>().Price);
            });
        }
        for (int i = 0; i < GoldBalls.Count; i++)
        {
            AllAvaibleBalls.Add(GoldBalls[i]);
        }

        if (MoneyBalls.Count > 0)
        {
            MoneyBalls.Sort(delegate (GameObject a, GameObject b)
            {
                return a.GetComponent<SuperBall>().Price.CompareTo(b.GetComponent<SuperBall>().Price);
            });
        }

        for (int i = 0; i < MoneyBalls.Count; i++)
        {
            AllAvaibleBalls.Add(MoneyBalls[i]);
        }

        // The saved ball is its place in the load order, as the swipes and BuyBallScript save it,
        // since the regrouped order changes after a purchase; it is found again in this list.
        YourBallInt = AllAvaibleBalls.IndexOf(BallsObj[YourBallInt] as GameObject);
        // Sets a first texture; the swipes below replace it with the selected ball's own texture.
        ChangeBallMaterial.SetTexture("_MainTex", Resources.Load("Balls/Ball" + "0") as Texture);
        Accuracy_Text.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
        Power_Text.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";
        Accuracy_Text_Locked.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
        Power_Text_Locked.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";

        // Moving one step back and then one step forward lands on the same index but runs the full
        // refresh and prefs write for that ball. For example, index 0 wraps to Count - 1 and then
        // back to 0.
        SwipeLeft();
        SwipeRight();
    }
	/// <summary>
	/// Refreshes the display after a purchase without regrouping AllAvaibleBalls, so the bought
	/// ball keeps its place and YourBallInt still points at it until the next Start.
	/// </summary>
	public void RecalcBalls() {
		Cloth_Material.color = Color.white;
		Player_Material.color = Color.white;
		ObscuredPrefs.SetInt("Ball" + "00", 1);

		
		ChangeBallMaterial.SetTexture("_MainTex", Resources.Load("Balls/Ball" + "0") as Texture);
		Accuracy_Text.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
		Power_Text.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";
		Accuracy_Text_Locked.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
		Power_Text_Locked.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";
		
		// Same back-and-forward step as in Start, so the swipe code re-reads the now-owned key and
		// switches to the owned border.
		SwipeLeft();
		SwipeRight();
	}
    /// <summary>
    /// Shows the previous ball, wrapping from index 0 to the last index, and writes that ball's
    /// stats, price label, owned state and perk flags.
    /// </summary>
    public void SwipeLeft()
    {

        YourBallInt = YourBallInt - 1;
        if (YourBallInt < 0)
        {
            YourBallInt = AllAvaibleBalls.Count - 1;
        }
        ObscuredPrefs.SetInt("BallExtraTime", 0);
        ObscuredPrefs.SetInt("WindBreaker", 0);
        ObscuredPrefs.SetInt("BallMultiplier", 0);
        ObscuredPrefs.SetInt("BallPrezission", AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission);
        ChangeBallMaterial.SetTexture("_MainTex", Resources.Load("Balls/" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().TextureName) as Texture);

        // CreateBall runs for every ball shown, whether it is owned or not.
        AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().CreateBall();

        // The shown ball's place in the load order is saved as the current ball whether or not
        // the ball is owned.
        ObscuredPrefs.SetInt("YourCurrentBall", System.Array.IndexOf(BallsObj, AllAvaibleBalls[YourBallInt]));
        Accuracy_Text.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
        Power_Text.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";
        HaveBoolTrue = false;
        Accuracy_Text_Locked.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
        Power_Text_Locked.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";

        // Both price labels are hidden first; then only the one matching the ball's currency is
        // shown, with its Price.
        MoneyText.gameObject.SetActive(false);
        Gold_Text.gameObject.SetActive(false);
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MoneyBuyBool == true)
        {
            MoneyText.gameObject.SetActive(true);
            MoneyText.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
        }
        else
        {
            Gold_Text.gameObject.SetActive(true);
            Gold_Text.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
        }

        // The ball is owned when its prefab name maps to 1, as set in Start and BuyCurrentBall;
        // this decides which border is shown.
        if (ObscuredPrefs.GetInt(AllAvaibleBalls[YourBallInt].name) == 1)
        {
            HaveBoolTrue = true;
        }

        if (HaveBoolTrue == true)
        {
            BallBorderUI.SetActive(true);
            BallBorderUI_Locked.SetActive(false);
        }
        else
        {
            BallBorderUI.SetActive(false);
            BallBorderUI_Locked.SetActive(true);
        }

        // All perk flags are cleared and then set from the shown ball's SuperBall, so flags from
        // the previously shown ball do not carry over.
        ObscuredPrefs.SetInt("BallExtraTime", 0);
        ObscuredPrefs.SetInt("BallMultiplier", 0);
        ObscuredPrefs.SetInt("WindBreaker", 0);
        ObscuredPrefs.SetInt("DoubleGold", 0);
        ObscuredPrefs.SetInt("BonusBall", 0);
        ObscuredPrefs.SetInt("StrongWindBreaker", 0);
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().TimeBallBool == true)
        {
            ObscuredPrefs.SetInt("BallExtraTime", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool == true)
        {
            ObscuredPrefs.SetInt("BallMultiplier", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().WindBreaker == true)
        {
            ObscuredPrefs.SetInt("WindBreaker", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().DoubleGold == true)
        {
            ObscuredPrefs.SetInt("DoubleGold", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().BonusPointsBall == true)
        {
            ObscuredPrefs.SetInt("BonusBall", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().WindBreaker == true && AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool == true)
        {
            ObscuredPrefs.SetInt("WindBreaker", 1);
            ObscuredPrefs.SetInt("BallMultiplier", 1);
        }
        // UltimateBall turns on the extra-time, multiplier, double-gold, bonus and wind-breaker
        // flags together.
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().UltimateBall == true)
        {
            ObscuredPrefs.SetInt("BallExtraTime", 1);
            ObscuredPrefs.SetInt("BallMultiplier", 1);
            ObscuredPrefs.SetInt("DoubleGold", 1);
            ObscuredPrefs.SetInt("BonusBall", 1);
            ObscuredPrefs.SetInt("WindBreaker", 1);
            ObscuredPrefs.SetInt("BallMultiplier", 1);
        }
        // Unity's object check skips the stats window when none is assigned or it has been
        // destroyed.
        if (TotalStatsGO)
        {
            TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
        }
    }
    /// <summary>
    /// Charges the shown ball's Price in gold or money, depending on MoneyBuyBool, when the balance
    /// is at least the Price. For example, 500 gold and a Price of 300 leave 200, while 299 gold
    /// shows NotEnougGold and changes nothing.
    /// </summary>
    public void BuyCurrentBall()
    {

        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MoneyBuyBool == false)
        {
            int CurrentGold = ObscuredPrefs.GetInt("Gold");
            if (CurrentGold >= AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price)
            {
                CurrentGold = CurrentGold - AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price;
                ObscuredPrefs.SetInt("Gold", CurrentGold);
                GlobalGoldGO.GetComponent<GlobalGoldScript>().CalcGold(0);
                // Marks ownership under the prefab name, the same key that Start and the swipes
                // check, before RecalcBalls redraws the border.
                ObscuredPrefs.SetInt(AllAvaibleBalls[YourBallInt].name, 1);
                RecalcBalls();
                GetComponent<PlaySingleSound>().PlaySound();
            }
            else
            {
                NotEnougGold.SetActive(true);
            }
        }
        // This is a separate check, not an else. After a gold purchase, RecalcBalls returns to the
        // same index, so this reads the same gold ball and is skipped.
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MoneyBuyBool == true)
        {
            // In this branch CurrentGold holds the money balance.
            int CurrentGold = ObscuredPrefs.GetInt("Money");
            if (CurrentGold >= AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price)
            {
                CurrentGold = CurrentGold - AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price;
                ObscuredPrefs.SetInt("Money", CurrentGold);
                GlobalMoneyGO.GetComponent<globalMoney>().CalcMoney(0);
                ObscuredPrefs.SetInt(AllAvaibleBalls[YourBallInt].name, 1);
                RecalcBalls();
                GetComponent<PlaySingleSound>().PlaySound();
            }
            else
            {
                NotEnougMoney.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Mirror of SwipeLeft stepping forward, wrapping from the last index to 0. It writes the same
    /// prefs and UI, except that it does not set BallPrezission.
    /// </summary>
    public void SwipeRight()
    {

        YourBallInt = YourBallInt + 1;
        if (YourBallInt > AllAvaibleBalls.Count - 1)
        {
            YourBallInt = 0;
        }
        ObscuredPrefs.SetInt("BallExtraTime", 0);
        ObscuredPrefs.SetInt("WindBreaker", 0);
        ObscuredPrefs.SetInt("BallMultiplier", 0);
        ChangeBallMaterial.SetTexture("_MainTex", Resources.Load("Balls/" + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().TextureName) as Texture);

        AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().CreateBall();

        ObscuredPrefs.SetInt("YourCurrentBall", System.Array.IndexOf(BallsObj, AllAvaibleBalls[YourBallInt]));
        Accuracy_Text.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
        Power_Text.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";
        Accuracy_Text_Locked.text = "Lob: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Prezission + "%";
        Power_Text_Locked.text = "Power: " + AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Speed + "%";
        MoneyText.gameObject.SetActive(false);
        Gold_Text.gameObject.SetActive(false);
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MoneyBuyBool == true)
        {
            MoneyText.gameObject.SetActive(true);
            MoneyText.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
        }
        else
        {
            Gold_Text.gameObject.SetActive(true);
            Gold_Text.text = AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().Price.ToString();
        }



        // Reset before the ownership check so an unowned ball never keeps the previous ball's
        // owned state.
        HaveBoolTrue = false;
        if (ObscuredPrefs.GetInt(AllAvaibleBalls[YourBallInt].name) == 1)
        {
            HaveBoolTrue = true;
        }

        if (HaveBoolTrue == true)
        {
            BallBorderUI.SetActive(true);
            BallBorderUI_Locked.SetActive(false);
        }
        else
        {
            BallBorderUI.SetActive(false);
            BallBorderUI_Locked.SetActive(true);
        }

        // Perk flags are rebuilt from scratch, as in SwipeLeft.
        ObscuredPrefs.SetInt("BallExtraTime", 0);
        ObscuredPrefs.SetInt("BallMultiplier", 0);
        ObscuredPrefs.SetInt("WindBreaker", 0);
        ObscuredPrefs.SetInt("DoubleGold", 0);
        ObscuredPrefs.SetInt("BonusBall", 0);
        ObscuredPrefs.SetInt("StrongWindBreaker", 0);
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().TimeBallBool == true)
        {
            ObscuredPrefs.SetInt("BallExtraTime", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool == true)
        {
            ObscuredPrefs.SetInt("BallMultiplier", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().WindBreaker == true)
        {
            ObscuredPrefs.SetInt("WindBreaker", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().DoubleGold == true)
        {
            ObscuredPrefs.SetInt("DoubleGold", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().BonusPointsBall == true)
        {
            ObscuredPrefs.SetInt("BonusBall", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().WindBreaker == true && AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().MultiplierBool == true)
        {
            ObscuredPrefs.SetInt("WindBreaker", 1);
            ObscuredPrefs.SetInt("BallMultiplier", 1);
        }
        if (AllAvaibleBalls[YourBallInt].GetComponent<SuperBall>().UltimateBall == true)
        {
            ObscuredPrefs.SetInt("BallExtraTime", 1);
            ObscuredPrefs.SetInt("BallMultiplier", 1);
            ObscuredPrefs.SetInt("DoubleGold", 1);
            ObscuredPrefs.SetInt("BonusBall", 1);
            ObscuredPrefs.SetInt("WindBreaker", 1);
            ObscuredPrefs.SetInt("BallMultiplier", 1);
        }
        if (TotalStatsGO)
        {
            TotalStatsGO.GetComponent<TotalStatsWindow>().CalcIt();
        }
    }
}
