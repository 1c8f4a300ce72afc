using UnityEngine;

/// <summary>
/// Marks whether the next kick is a power shot, for the kick's sound.
/// </summary>
public class ShootSoundScript : MonoBehaviour {
	public bool PowerShotBool;
}
