/*
 * On the first start, writes default equipment, owned store items and starting currency to
 * obscured preferences, then sets a flag so later starts skip all of it. Currency is added to
 * whatever is already stored. Both global currency objects are refreshed after the currency
 * writes.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class FirstTimeGameStart : MonoBehaviour {

	public GameObject GlobalMoneyGO;
	public GameObject GlobalGoldGO;

	void Start( ){

		int FirstTimeInt1 = ObscuredPrefs.GetInt ("FirstTimeInt1");
		// A missing key reads as 0, so this branch runs until the flag is stored as 1 further
		// down.
		if (FirstTimeInt1 == 0) {

			Debug.Log ("YEEEEEEEH");

			ObscuredPrefs.SetInt ("YourCurrentBall", 0);
			ObscuredPrefs.SetInt ("Ball00", 1);

			ObscuredPrefs.SetInt ("HairStyle", 0);
			ObscuredPrefs.SetInt ("Cloth", 0);
			ObscuredPrefs.SetInt ("Tattoos", 0);
			ObscuredPrefs.SetInt ("Skins", 0);

			ObscuredPrefs.SetInt ("Glasses 7", 1);
			ObscuredPrefs.SetInt ("HairColor", 6);
			ObscuredPrefs.SetInt ("Boot", 1);
			ObscuredPrefs.SetInt ("Glass", 0);

			// Gold and money are added to the stored values rather than overwritten, so 10 stored
			// gold becomes 60.
			int RandomGold = ObscuredPrefs.GetInt ("Gold");
			RandomGold += 50;
			ObscuredPrefs.SetInt ("Gold", RandomGold);

			ObscuredPrefs.SetInt ("Hair4", 1);
			ObscuredPrefs.SetInt ("Hair0", 1);
			ObscuredPrefs.SetInt ("Hair11", 1);
			ObscuredPrefs.SetInt ("Hair1", 1);
			ObscuredPrefs.SetInt ("Hair28", 1);
			ObscuredPrefs.SetInt ("Hair29", 1);

			int RandomMoney = ObscuredPrefs.GetInt ("Money");
			RandomMoney += 25;
			ObscuredPrefs.SetInt ("Money", RandomMoney);

			// These calls come after both currency writes, so any read of the stored totals sees
			// the added amounts.
			GlobalMoneyGO.GetComponent<globalMoney> ().CalcMoney (0);
			GlobalGoldGO.GetComponent<GlobalGoldScript> ().CalcGold (0);

			ObscuredPrefs.SetInt ("Cloth0Store", 1);
			ObscuredPrefs.SetInt ("Cloth1Store", 1);
			ObscuredPrefs.SetInt ("Cloth2Store", 1);

			ObscuredPrefs.SetInt ("Tattoo 0", 1);
			ObscuredPrefs.SetInt ("Tattoo 8", 1);

			ObscuredPrefs.SetInt ("Boots1Store", 1);
			ObscuredPrefs.SetInt ("Boots2Store", 1);

			ObscuredPrefs.SetInt ("Short0Store", 1);
			ObscuredPrefs.SetInt ("Short1Store", 1);
			ObscuredPrefs.SetInt ("Short2Store", 1);
			ObscuredPrefs.SetInt ("Short3Store", 1);
			ObscuredPrefs.SetInt ("Short4Store", 1);

			ObscuredPrefs.SetInt ("SkinsFemale", 1);
			ObscuredPrefs.SetInt ("TattoosFemale", 0);
			// The flag is written in the same block as the other defaults, so an interrupted run
			// may leave it unset and repeat the whole setup.
			ObscuredPrefs.SetInt ("FirstTimeInt1", 1);

			ObscuredPrefs.SetInt ("HairStyleFemale", 0);
			ObscuredPrefs.SetInt ("BootFemale", 1);
			ObscuredPrefs.SetInt ("GlassFemale", 0);
			ObscuredPrefs.SetInt ("HairColorFemale", 6);

		}






	}

}
