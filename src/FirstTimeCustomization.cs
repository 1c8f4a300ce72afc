/*
 * Shows the sliding-in object on the first two starts only, counting starts in a stored obscured
 * preference.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class FirstTimeCustomization : MonoBehaviour {

	public GameObject SlidingInGO;
	
	void Start( ){

		int IntRan = ObscuredPrefs.GetInt ("FirstTimeCustomization");
		IntRan += 1;
		if (IntRan <= 2) {
			SlidingInGO.SetActive (true);
			ObscuredPrefs.SetInt ("FirstTimeCustomization", IntRan);
		}
	}
}
