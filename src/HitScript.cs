using UnityEngine;

/// <summary>
/// Counts the ball's hits in the current shot. A hit on one of the round's shown goal targets hides
/// that target and scores it: one more on the running hit count, 25 x the multipliers in points.
/// </summary>
public class HitScript : MonoBehaviour {
	public int HitCounterInt;
	public StartScript StartScript_Script;

	void OnCollisionEnter(Collision collision) {
		HitCounterInt++;
		if (System.Array.IndexOf(StartScript_Script.GoalTargetsGO, collision.gameObject) >= 0) {
			collision.gameObject.SetActive(false);
			StartScript_Script.NewScoreInt++;
			StartScript_Script.ScoreInt += 25 * StartScript_Script.MultiPlayer * StartScript_Script.ExtraMultiplier;
			StartScript_Script.ScoreText.text = StartScript_Script.ScoreInt.ToString();
		}
	}
}
