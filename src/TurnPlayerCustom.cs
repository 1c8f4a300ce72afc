/*
 * Turns whichever player model the stored FemaleSelected flag picks about its vertical axis,
 * keeping a fixed forward tilt.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class TurnPlayerCustom : MonoBehaviour {

	public GameObject PlayerGO;
	public GameObject PlayerGO_Female;
	public GameObject PlayerPos;
	RectTransform UI_Element;
	float realx;


	// Use this for initialization
	void Start () {
	
	}
	public void Rotation(float RotationV){

		if(ObscuredPrefs.GetInt("FemaleSelected") == 0) {
			// The yaw is 180 plus one full turn per unit, so RotationV 0 faces 180° and 0.25 faces
			// 270°.
			PlayerGO.transform.eulerAngles = new Vector3(5.631531f, 180 + RotationV * 360, 0);
		}
		else {
			PlayerGO_Female.transform.eulerAngles = new Vector3(5.631531f, 180 + RotationV * 360, 0);
		}

	}

}
