using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class ResetTargetScore : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{


		// Every time this object starts, the saved "NoStartBanner" value goes back to 0.
		ObscuredPrefs.SetInt("NoStartBanner",0);


	}

}
