/*
 * Shows the saved "Gold" value with dots as thousands separators, using the same digit-count rules
 * as the experience display. CalcGold subtracts a cost, saves the new total and redraws the text
 * the same way. For example, 10500 minus 500 saves 10000 and shows "10.000".
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GlobalGoldScript : MonoBehaviour {


	public string GoldString;
	public ObscuredInt StringINt;
	public string showGold;
	// Use this for initialization
	void Start () {
		int GoldINt = ObscuredPrefs.GetInt("Gold");
		GoldString = GoldINt.ToString(string.Empty);
		// The length decides where dots go: for 8 characters they follow positions 1 and 4, so
		// 12345678 becomes "12.345.678".
		StringINt = GoldString.Length;

		for (int i = 0; i < GoldString.Length; i++) {
			showGold += GoldString[i];
			if(StringINt == 4){
				if(i == 0){
					showGold += ".";
				}
			}
			if(StringINt == 5){
				if(i == 1){
					showGold += ".";
				}
			}
			if(StringINt == 6){
				if(i == 2){
					showGold += ".";
				}
			}
			if(StringINt == 7){
				if(i == 0){
					showGold += ".";
				}
				if(i == 3){
					showGold += ".";
				}
			}
			if(StringINt == 8){
				if(i == 1){
					showGold += ".";
				}
				if(i == 4){
					showGold += ".";
				}
			}
		}

		GetComponent<UnityEngine.UI.Text>().text = showGold;
        
	}

	/// <summary>
	/// The cost is subtracted without a bounds check, so a negative cost adds gold and the total
	/// can go below zero.
	/// </summary>
	public void CalcGold(int Gold_Cost){
		GoldString = "";
		// showGold is built by appending, so it has to be cleared first or the new text would
		// follow the old one.
		showGold = "";
		int GoldINt = ObscuredPrefs.GetInt("Gold");
		GoldINt -= Gold_Cost;
		ObscuredPrefs.SetInt("Gold", GoldINt);
		GoldString = GoldINt.ToString(string.Empty);
		StringINt = GoldString.Length;
		
		for (int i = 0; i < GoldString.Length; i++) {
			showGold += GoldString[i];
			if(StringINt == 4){
				if(i == 0){
					showGold += ".";
				}
			}
			if(StringINt == 5){
				if(i == 1){
					showGold += ".";
				}
			}
			if(StringINt == 6){
				if(i == 2){
					showGold += ".";
				}
			}
			if(StringINt == 7){
				if(i == 0){
					showGold += ".";
				}
				if(i == 3){
					showGold += ".";
				}
			}
			if(StringINt == 8){
				if(i == 1){
					showGold += ".";
				}
				if(i == 4){
					showGold += ".";
				}
			}
		}
		
		GetComponent<UnityEngine.UI.Text>().text = showGold;
		
		
	}
}
