using UnityEngine;

/// <summary>
/// Plays each clip once at full volume on this object's AudioSource. One-shots overlap instead of
/// cutting each other off.
/// </summary>
public class GameSounds : MonoBehaviour {

	public AudioClip StartSound;
	public AudioClip EndSound;
	public AudioClip IceTimeSound;
	public AudioClip EndBeepSound;

	public void PlayStartSoundF(){
		GetComponent<AudioSource>().PlayOneShot(StartSound, (float)1);
	}
	public void PlayEndSoundF(){
		GetComponent<AudioSource>().PlayOneShot(EndSound, (float)1);
	}
	public void PlayIceTimeSoundF(){
		GetComponent<AudioSource>().PlayOneShot(IceTimeSound, (float)1);
	}
	public void BeepSound(){
		GetComponent<AudioSource>().PlayOneShot(EndBeepSound, (float)1);
	}
}
