/*
 * Plays one of four assigned clips once, at full volume, through the AudioSource fetched from this
 * GameObject on each call.
 */
using UnityEngine;

public class GameSounds : MonoBehaviour {

	public AudioClip StartSound;
	public AudioClip EndSound;
	public AudioClip IceTimeSound;
	public AudioClip EndBeepSound;

	public void PlayStartSoundF(){
		GetComponent<AudioSource>().PlayOneShot(StartSound, 1f);
	}
	public void PlayEndSoundF(){
		GetComponent<AudioSource>().PlayOneShot(EndSound, 1f);
	}
	public void PlayIceTimeSoundF(){
		GetComponent<AudioSource>().PlayOneShot(IceTimeSound, 1f);
	}
	public void BeepSound(){
		GetComponent<AudioSource>().PlayOneShot(EndBeepSound, 1f);
	}
}
