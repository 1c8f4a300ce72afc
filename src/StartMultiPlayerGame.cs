using UnityEngine;

/// <summary>
/// Opens an online match: turns the match sounds on and plays the start animation with the in-game
/// board shown.
/// </summary>
public class StartMultiPlayerGame : MonoBehaviour {
	public GameObject[] MatchSoundsGO;
	public GameObject IngameBorderGO;
	public Animator StartAnimator;

	public void EnableSoundsMultiplayer2() {
		for (int i = 0; i < MatchSoundsGO.Length; i++) {
			MatchSoundsGO[i].SetActive(true);
		}
	}

	public void StartFirstAnimation2() {
		IngameBorderGO.SetActive(true);
		StartAnimator.Play("StartAnimation");
	}
}
