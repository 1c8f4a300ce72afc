/*
 * Reset_Target_Mode sets the saved target stage, multiplier and saved score to 0.
 */
using UnityEngine;



using CodeStage.AntiCheat.ObscuredTypes;

public class ResetTargetMode : MonoBehaviour {

	public	void	Reset_Target_Mode () 
	{
		ObscuredPrefs.SetInt("TargetScoreStage",0);
		ObscuredPrefs.SetInt("TargetSafeMultiplier",0);
		ObscuredPrefs.SetInt("TargetSafedScore",0);

	}

}
