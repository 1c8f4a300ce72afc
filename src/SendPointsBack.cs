/*
 * Copies the StartScript score on GameLogicGO into its ScoreText label.
 */
using UnityEngine;

public class SendPointsBack : MonoBehaviour {
public GameObject GameLogicGO;
	public int Points = 0;
	public void AddPoints() {
		GameLogicGO.GetComponent<StartScript>().ScoreText.text = GameLogicGO.GetComponent<StartScript>().ScoreInt.ToString();
	}

}
