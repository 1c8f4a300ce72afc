using UnityEngine;

/// <summary>
/// Plays the AudioSource on this object once, or in a loop.
/// </summary>
public class PlaySingleSound : MonoBehaviour {
	public void PlaySound() {
		GetComponent<AudioSource>().loop = false;
		GetComponent<AudioSource>().Play();
	}

	public void PlayLoopSoujnd() {
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();
	}
}
