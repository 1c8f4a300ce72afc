using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GlobalExpScript : MonoBehaviour {


	string GoldString;
	int StringINt;
	string showGold;
	// Use this for initialization
	void Start () {
		int GoldINt = ObscuredPrefs.GetInt("Experience");
		GoldString = GoldINt.ToString(string.Empty);
		StringINt = GoldString.Length;
		
		// Inserts dots as thousands separators for 4-8 character values; other lengths show no
		// dots. 1234567 becomes "1.234.567". A minus sign counts as a character, so -1234 becomes
		// "-1.234".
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
