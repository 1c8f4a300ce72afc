using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the round's score: the running hit count, the shots, the multipliers sent to the opponent,
/// and whether the round goes on after the reward video was offered.
/// </summary>
public class StartScript : MonoBehaviour {
	public Text ScoreText;
	public int ScoreInt;
	// The running count of target hits; the opponent scores from its increase.
	public int NewScoreInt;
	public int RandomInteger;
	// The multiplier sent to the opponent.
	public int MultiPlayer = 1;
	public int MultiplierCounter;
	public int ExtraMultiplier = 1;
	public int ExtraPoint = 1;
	public int Shoots_Started;
	public int TotalShootsStarted;
	public int TotalShootsHitted;
	public int GoalKeeperLevel;
	public GameObject[] GoalTargetsGO;
	public float TimeLeft;
	public float ExtraTimeF = 15f;
	public int BallsLeft;
	public GameObject ExtraBorderGO;
	public GameObject GameOverGO;
	public bool GameOverBool;
	int CountedHits;

	/// <summary>
	/// Puts the goal's targets back for the next ball.
	/// </summary>
	public void ResetGoal() {
		for (int i = 0; i < GoalTargetsGO.Length; i++) {
			GoalTargetsGO[i].SetActive(true);
		}
	}

	/// <summary>
	/// Counts the last shot as hit when the hit count grew since the last call, so calling it twice
	/// for one ball counts it once.
	/// </summary>
	public void CalcShootHitted() {
		if (NewScoreInt > CountedHits) {
			TotalShootsHitted++;
		}
		CountedHits = NewScoreInt;
		ScoreText.text = ScoreInt.ToString();
	}

	public void MultiplayerGoalKeeper(int Level) {
		GoalKeeperLevel = Level;
	}

	// A finished reward video: play goes on with more time and one more ball.
	public void GetExtraTime() {
		TimeLeft += ExtraTimeF;
		ExtraBorderGO.SetActive(false);
		GameOverBool = false;
	}

	public void GetExtraBall() {
		BallsLeft += 1;
		ExtraBorderGO.SetActive(false);
		GameOverBool = false;
	}

	// No reward: the round ends.
	public void DontGotExtraTime() {
		EndRound();
	}

	public void DontGotExtraBall() {
		EndRound();
	}

	void EndRound() {
		ExtraBorderGO.SetActive(false);
		GameOverGO.SetActive(true);
		GameOverBool = true;
	}

	/// <summary>
	/// Starts the round again for a rematch, with the multiplier back at x1.
	/// </summary>
	public void RematchFunction2() {
		NewScoreInt = 0;
		CountedHits = 0;
		MultiPlayer = 1;
		ExtraMultiplier = 1;
		Shoots_Started = 0;
		TotalShootsStarted = 0;
		TotalShootsHitted = 0;
		GameOverBool = false;
		GameOverGO.SetActive(false);
		ScoreText.text = ScoreInt.ToString();
		ResetGoal();
	}
}
