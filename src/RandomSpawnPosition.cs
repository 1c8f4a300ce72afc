using UnityEngine;

/// <summary>
/// Moves the kick spot, with the ball and player under it, to a random place between MinPos and
/// MaxPos.
/// </summary>
public class RandomSpawnPosition : MonoBehaviour {
	public Vector3 MinPos;
	public Vector3 MaxPos;

	public void CalcRandomSpawnPos() {
		transform.localPosition = new Vector3(Random.Range(MinPos.x, MaxPos.x), Random.Range(MinPos.y, MaxPos.y), Random.Range(MinPos.z, MaxPos.z));
	}
}
