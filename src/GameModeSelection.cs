/*
 * Shows one location object at a time from an array, wrapping at both ends, and saves the chosen
 * index under "LocationDesign" along with a "Weather" value that depends on the index. Start loads
 * the saved index and the player's level, then calls SwipeLeft and SwipeRight so that both run
 * their full display and save logic. Both swipe methods sort the index into three bands. Indexes
 * 0–3 set Weather 0 and never show the lock overlay. Indexes 4–7 set Weather 1 and show the "level
 * 5" overlay while the level is at most 5. Indexes above 7 set Weather 0 and show the "level 10"
 * overlay while the level is at most 10.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameModeSelection : MonoBehaviour {
	public int LocationInt;
	public GameObject[] Locations;
	public GameObject LocationUnlockGO;
	int CurrentEXP;
	public Text UnlockedText;
	// Use this for initialization
	void Start () {
		LocationInt = ObscuredPrefs.GetInt("LocationDesign");
		CurrentEXP = ObscuredPrefs.GetInt("MyLevel");
		Debug.Log(CurrentEXP);
		ObscuredPrefs.SetInt("Weather", 0);
		// Stepping left and then right lands back on the saved index, for example 0 → last → 0,
		// and applies visibility, weather and overlay on the way.
		SwipeLeft();
		SwipeRight();
	}
	public void SwipeLeft(){
		LocationInt--;
		// Wraps below zero to the last element, so with 10 locations, 0 becomes 9.
		if(LocationInt < 0){
			LocationInt = Locations.Length-1;
		}
		for (int i = 0; i < Locations.Length; i++) {
			Locations[i].SetActive(false);
			ObscuredPrefs.SetInt("LocationDesign", LocationInt);
		}
		if(LocationInt <= 3){
			ObscuredPrefs.SetInt("Weather", 0);
			LocationUnlockGO.SetActive(false);
		}
		if(LocationInt > 3 && LocationInt <= 7){
			ObscuredPrefs.SetInt("Weather", 1);
			if(CurrentEXP <= 5){
				LocationUnlockGO.SetActive(true);
				UnlockedText.text = "Unlocked with level 5";
			} else {
				LocationUnlockGO.SetActive(false);
			}
		}
		if(LocationInt > 7){
			ObscuredPrefs.SetInt("Weather", 0);
			if(CurrentEXP <= 10){
				LocationUnlockGO.SetActive(true);
				UnlockedText.text = "Unlocked with level 10";
			} else {
				LocationUnlockGO.SetActive(false);
			}
		}
		// Every location was hidden above, so only the selected one ends up visible.
		Locations[LocationInt].SetActive(true);
	}
	public void SwipeRight(){
		LocationInt++;
		// Wraps past the last element back to 0, mirroring SwipeLeft.
		if(LocationInt > Locations.Length-1){
			LocationInt = 0;
		}
		for (int i = 0; i < Locations.Length; i++) {
			Locations[i].SetActive(false);
			ObscuredPrefs.SetInt("LocationDesign", LocationInt);
		}
		if(LocationInt <= 3){
			ObscuredPrefs.SetInt("Weather", 0);
			LocationUnlockGO.SetActive(false);
		}
		if(LocationInt > 3 && LocationInt <= 7){
			ObscuredPrefs.SetInt("Weather", 1);
			if(CurrentEXP <= 5){
				LocationUnlockGO.SetActive(true);
				UnlockedText.text = "Unlocked with level 5";
			} else {
				LocationUnlockGO.SetActive(false);
			}
		}
		if(LocationInt > 7){
			ObscuredPrefs.SetInt("Weather", 0);
			if(CurrentEXP <= 10){
				LocationUnlockGO.SetActive(true);
				UnlockedText.text = "Unlocked with level 10";
			} else {
				LocationUnlockGO.SetActive(false);
			}
		}
		Locations[LocationInt].SetActive(true);
	}
}
