using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the kick; at the moment the foot meets the ball it launches the shot and starts the timer
/// that ends it after Ball_Max_Timer.
/// </summary>
public class PlayerScript : MonoBehaviour {
	public ShootScript ShootScriptGO;
	public float KickDelayF = 0.3f;

	public void StartShootAnimation() {
		GetComponent<Animator>().Play("Shoot");
		StartCoroutine(KickBall());
	}

	IEnumerator KickBall() {
		yield return new WaitForSeconds(KickDelayF);
		ShootScriptGO.RealShoot();
		ShootScriptGO.StartTimerBool = true;
	}
}
