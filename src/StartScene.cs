using UnityEngine;

/// <summary>
/// Starts the round: hides the start banner and lets the player swipe.
/// </summary>
public class StartScene : MonoBehaviour {
	public GameObject StartBannerGO;
	public GameObject GameLogicGO;

	public void StartGame() {
		StartBannerGO.SetActive(false);
		GameLogicGO.GetComponent<MouseSwipe>().enabled = true;
	}
}
