/*
 * Shows the saved "Experience" value on this object's Text, inserting dots as thousands separators
 * by digit count. Lengths 4–8 get one or two dots: 1234567 becomes "1.234.567" and 12345 becomes
 * "12.345". Shorter or longer strings stay unchanged, and a minus sign counts as a digit.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class GlobalExpScript : MonoBehaviour {


	string ExpString;
	int StringINt;
	string showExp;
	// Use this for initialization
	void Start () {
		int ExpINt = ObscuredPrefs.GetInt("Experience");
		ExpString = ExpINt.ToString(string.Empty);
		StringINt = ExpString.Length;
		
		for (int i = 0; i < ExpString.Length; i++) {
			showExp += ExpString[i];
			if(StringINt == 4){
				if(i == 0){
					showExp += ".";
				}
			}
			if(StringINt == 5){
				if(i == 1){
					showExp += ".";
				}
			}
			if(StringINt == 6){
				if(i == 2){
					showExp += ".";
				}
			}
			if(StringINt == 7){
				if(i == 0){
					showExp += ".";
				}
				if(i == 3){
					showExp += ".";
				}
			}
			if(StringINt == 8){
				if(i == 1){
					showExp += ".";
				}
				if(i == 4){
					showExp += ".";
				}
			}
		}
		
		GetComponent<UnityEngine.UI.Text>().text = showExp;
	}
}
