using UnityEngine;

/// <summary>
/// Follows the ball in flight at the distance it had at the start, and goes back to its start
/// place for the next ball.
/// </summary>
public class ReplayCams : MonoBehaviour {
	public bool FollowBool;
	public GameObject BallGO;
	Vector3 StartPos;
	Quaternion StartRot;
	Vector3 Offset;

	void Start () {
		StartPos = transform.position;
		StartRot = transform.rotation;
		Offset = transform.position - BallGO.transform.position;
	}

	void LateUpdate () {
		if (FollowBool) {
			transform.position = BallGO.transform.position + Offset;
		}
	}

	public void ResetCam() {
		transform.position = StartPos;
		transform.rotation = StartRot;
	}
}
