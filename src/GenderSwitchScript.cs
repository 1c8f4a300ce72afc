/*
 * Shows one of two character models and hides the other, storing the choice under "FemaleSelected"
 * in ObscuredPrefs as 0 or 1. Each switch re-runs both boot swaps, sets the slider to 1 and
 * restores the rotations Start recorded.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class GenderSwitchScript : MonoBehaviour {
	/// <summary>
	/// Angles of MaleGO and FemaleGO as they were in Start, so a switch undoes any later turning.
	/// </summary>
	private Vector3 StartRotatioN;
	private Vector3 StartRotatioN2;
	public GameObject FemaleGO;
	public GameObject MaleGO;
	public Slider slider;
	public ClothesTattosCustom BootsSwipe;
	// Use this for initialization
	void Start () {
		StartRotatioN = MaleGO.transform.eulerAngles;
		StartRotatioN2 = FemaleGO.transform.eulerAngles;
		BootsSwipe.BootSwap_L();
		BootsSwipe.BootSwap_R();
	}
	public void ShowMaleGO() {

		FemaleGO.SetActive(false);
		MaleGO.SetActive(true);
		ObscuredPrefs.SetInt("FemaleSelected", 0);


		BootsSwipe.BootSwap_L();
		BootsSwipe.BootSwap_R();
		slider.value = 1;
		MaleGO.transform.eulerAngles=StartRotatioN;
		FemaleGO.transform.eulerAngles=StartRotatioN2;
	}
	public void ShowFemaleGO() {
		FemaleGO.SetActive(true);
		MaleGO.SetActive(false);
		ObscuredPrefs.SetInt("FemaleSelected", 1);


		BootsSwipe.BootSwap_L();
		BootsSwipe.BootSwap_R();
		slider.value = 1;

		MaleGO.transform.eulerAngles=StartRotatioN;
		FemaleGO.transform.eulerAngles=StartRotatioN2;
	}

}
