/*
 * Totals the selected player's, ball's and boots' stats into power, lob and curve percentages,
 * shows them in three Text fields and saves them to ObscuredPrefs. CalcIt recomputes from zero on
 * each call, so it can be rerun after a selection changes. The index fields of PlayerSelection and
 * SelectionBall must point at existing entries.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat;
using CodeStage.AntiCheat.ObscuredTypes;

public class TotalStatsWindow : MonoBehaviour 
{
	public PlayerSelection PlayerSelectionScript;

	public Text AccuracyText;
	public Text LobText;
	public Text PowerText;

	public int ClothInt,BallStatsInt,PlayerPowerInt,PlayerAccuarcyInt,Power,LobInt,CurveInt;
	public SelectionBall SelectionBallScript;

	public bool FemaleBool=false;

	public void CalcIt()
	{
		LobInt = 0;
		Power = 0;
		CurveInt = 0;

		// Only characters with a SpecialPlayers component add base power and lob. For example,
		// PowerInt 20, AccuracyInt 15, ball Prezission 5 and BootsPower 10 give POWER 35% and LOB
		// 20%.
		if (PlayerSelectionScript.AllAvaibleChars [PlayerSelectionScript.NewPlayer_Int].GetComponent<SpecialPlayers> ()) 
		{
			Power = PlayerSelectionScript.AllAvaibleChars [PlayerSelectionScript.NewPlayer_Int].GetComponent<SpecialPlayers> ().PowerInt;
			LobInt = PlayerSelectionScript.AllAvaibleChars [PlayerSelectionScript.NewPlayer_Int].GetComponent<SpecialPlayers> ().AccuracyInt;
		} 
		LobInt = LobInt + SelectionBallScript.AllAvaibleBalls[SelectionBallScript.YourBallInt].GetComponent<SuperBall> ().Prezission;
		Power = Power + SelectionBallScript.AllAvaibleBalls[SelectionBallScript.YourBallInt].GetComponent<SuperBall> ().Prezission;

		Power = Power + ObscuredPrefs.GetInt("BootsPower");
		PowerText.text = "POWER: " + Power.ToString() + "%";
		LobText.text = "LOB: " + LobInt.ToString() + "%";


		// Curve comes only from boots, and FemaleBool picks which saved boots value is used.
		if (FemaleBool == false) 
		{
			CurveInt = CurveInt + ObscuredPrefs.GetInt("BootsCurve");
		}
		if (FemaleBool == true) 
		{
			CurveInt = CurveInt + ObscuredPrefs.GetInt("FemaleBootsCurve");
		}
		AccuracyText.text = "CURVE: " + CurveInt.ToString () + "%";


		ObscuredPrefs.SetInt ("TotalPOWER",Power);
		// The lob total is saved under the TotalACCURACY key.
		ObscuredPrefs.SetInt ("TotalACCURACY",LobInt);
		ObscuredPrefs.SetInt ("TotalCRUVE",CurveInt);
	}
}
