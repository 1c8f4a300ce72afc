using UnityEngine;

/// <summary>
/// Counts the ball's hits in the current shot.
/// </summary>
public class HitScript : MonoBehaviour {
	public int HitCounterInt;
}
