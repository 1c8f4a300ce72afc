using UnityEngine;

/// <summary>
/// The fixed stats of a special character.
/// </summary>
public class SpecialPlayers : MonoBehaviour {
	public int PowerInt;
	public int AccuracyInt;
}
