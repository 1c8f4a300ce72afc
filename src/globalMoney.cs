/*
 * Shows the saved Money balance in this object's Text, inserting dots as thousands separators for
 * balances of four to eight characters. Start formats the balance once on load. CalcMoney
 * subtracts a cost, saves the new balance and formats it again, so CalcMoney(0) only refreshes the
 * display.
 */
using UnityEngine;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class globalMoney : MonoBehaviour 
{
	public string MoneyString;
	public ObscuredInt  StringINt;

	public string showMoney;

	void Start () 
	{
	// showMoney is not cleared here, so Start appends to any value it already holds.
	int MoneyG =	ObscuredPrefs.GetInt ("Money");
		MoneyString = MoneyG.ToString ();

		StringINt = MoneyString.Length;

		// Dot positions are fixed for each length: 12345 (length 5) becomes 12.345 and 1234567
		// becomes 1.234.567. Lengths under 4 or over 8 get no dots.
		for (int i = 0; i < MoneyString.Length; i++) 
		{
			showMoney += MoneyString [i];

			if (StringINt == 4) 
			{
				if (i == 0) 
				{
					showMoney = showMoney + ".";
				}

			}

			if (StringINt == 5) 
			{
				if (i == 1) 
				{
					showMoney = showMoney + ".";
				}

			}
			if (StringINt == 6) 
			{
				if (i == 2) 
				{
					showMoney = showMoney + ".";
				}

			}

			if (StringINt == 7) 
			{
				if (i == 0) 
				{
					showMoney = showMoney + ".";
				}
				if (i == 3) 
				{
					showMoney = showMoney + ".";
				}

			}
			if (StringINt == 8) 
			{
				if (i == 1) 
				{
					showMoney = showMoney + ".";
				}
				if (i == 4) 
				{
					showMoney = showMoney + ".";
				}

			}
		}
	GetComponent<Text> ().text = showMoney;
	}
	public void CalcMoney(int Money_Cost)
	{
		// Both strings are cleared first because the loop below appends to showMoney.
		MoneyString = string.Empty;
		showMoney = string.Empty;

		int MoneyG = ObscuredPrefs.GetInt ("Money");
		// A negative cost adds money, and the new balance is stored before it is formatted.
		MoneyG = MoneyG - Money_Cost;
		ObscuredPrefs.SetInt("Money",MoneyG);
		MoneyString = MoneyG.ToString ();

		StringINt = MoneyString.Length;

		for (int i = 0; i < MoneyString.Length; i++) 
		{
			showMoney += MoneyString [i];

			if (StringINt == 4) 
			{
				if (i == 0) 
				{
					showMoney = showMoney + ".";
				}

			}

			if (StringINt == 5) 
			{
				if (i == 1) 
				{
					showMoney = showMoney + ".";
				}

			}
			if (StringINt == 6) 
			{
				if (i == 2) 
				{
					showMoney = showMoney + ".";
				}

			}

			if (StringINt == 7) 
			{
				if (i == 0) 
				{
					showMoney = showMoney + ".";
				}
				if (i == 3) 
				{
					showMoney = showMoney + ".";
				}

			}
			if (StringINt == 8) 
			{
				if (i == 1) 
				{
					showMoney = showMoney + ".";
				}
				if (i == 4) 
				{
					showMoney = showMoney + ".";
				}

			}
		}
		GetComponent<Text> ().text = showMoney;
	}
}
