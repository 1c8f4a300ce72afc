/*
 * Drives one shot and the reset between shots. Shoot starts the player's shoot animation.
 * RealShoot turns the swipe speed and height, plus the saved power stat, into a launch speed and
 * angle for projectileTargeter, with a one-shot boost when PowerShotBool is set. Update counts
 * time while StartTimerBool is set, slows time as the ball nears TargetGO2, and calls StartNewBall
 * once Ball_Max_Timer is passed. StartNewBall puts the ball, player, goalkeeper, targets and
 * camera back for the next attempt, and ResetGame2 returns the ball to its starting point.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using RootMotion.FinalIK;
using System.Collections.Generic;

public class ShootScript : MonoBehaviour {
	public StartScript StartScript_Script;
	public GameObject[] TargetPos;
	public float Speed;
	public GameObject Ball;
	public Vector3 StartPos;
	
	int GameMode = 0;
	public projectileTargeter ProjecTileTarget;
	public MouseSwipe MouseSwipeScript;
	Animator PlayerAnimC;
	int numOfTrajectoryPoints = 30;
	public List<GameObject> trajectoryPoints = new List<GameObject>(); 
	float PowerOfShoot = 0;
	public bool TutorialBool = false;
	bool SlowMotionBool = false;
	GameObject TargetedGO;
	public GameObject PlayerGO;
	public bool LeftBool = false;
	public float SpeedBonus;
	public GameObject VisualBallGO;
	public GameObject WindGO;

	float SpeedF = 0;
	public GameObject CamGO;
	public float SwipeBonusSpeed;
	public float SwipeBonusHeight;
	public GameObject SphereInstantiateGO;
	public List<GameObject> AllAvaibleChars = new List<GameObject>();
	public bool startTimer = false;
	public float timer = 0;
	public GameObject BallGO;
	public GameObject TargetGO2;
	public bool ChallangeRandomizeBool;
	public GameObject GoalTriggerGO;
	public GameObject RandomSpawnGO;


	void Start () {
		// A player choice of 0 or 1 indexes AllAvaibleChars directly; any value above 1 falls back
		// to index 0.
		int WhichChar = ObscuredPrefs.GetInt("YourPlayer");
		if(WhichChar <= 1) {
			PlayerGO = AllAvaibleChars[WhichChar];
		}
		else {
			PlayerGO = AllAvaibleChars[0];
		}
		
		GameMode = ObscuredPrefs.GetInt("GameMode");
		// Taken from the ball's scene position so ResetGame2 can return the ball there.
		StartPos = Ball.transform.position;
		PlayerAnimC = PlayerGO.GetComponent<Animator>();

		PowerOfShoot = ObscuredPrefs.GetInt("TotalPOWER");
		// Scales the saved power stat; e.g. TotalPOWER 100 gives 1.3, which RealShoot adds to the
		// launch speed.
		PowerOfShoot = (0.013f * PowerOfShoot);


	}


	public void RematchFunc() {
	 
	}

	public void Shoot() { 
		PlayerGO.GetComponent<PlayerScript>().StartShootAnimation();
	}

	public GameObject GlowGameObject;
	public bool PowerShotBool = false;
	public void RealShoot() {
		MouseSwipeScript.ShootStartedBool = true;
		StartScript_Script.Shoots_Started++;
		StartScript_Script.TotalShootsStarted++;
		SlowMotionBool = true;
		
		// Launch speed. For example, SwipeSpeed 2 with SwipeBonusSpeed 1.5 and PowerOfShoot 1.3
		// gives 15 + 3 + 1.3 = 19.3.
		SpeedF = 15 + (MouseSwipeScript.SwipeSpeed * SwipeBonusSpeed) + PowerOfShoot ;

		
		
		// A faster swipe lowers the angle. With SwipeHeight 1, SwipeBonusHeight 2 and a
		// swipe-speed term of 3, the angle is 3.5 + 2 - 2.7 = 2.8.
		float CalcAngle = 3.5f + (MouseSwipeScript.SwipeHeight * SwipeBonusHeight) - ((MouseSwipeScript.SwipeSpeed * SwipeBonusSpeed) * 0.9f);
		
		// With PowerOfShoot 1.3 this adds 0.0455, so the animator speed becomes 1.0455.
		float AnimationSpeed = 0.035f * PowerOfShoot;
		
		PlayerAnimC.SetFloat("Speed", 1 + AnimationSpeed);

		// A power shot multiplies the speed by 1.5 and divides the angle by 1.5, e.g. 19.3 becomes
		// 28.95 and 2.8 becomes about 1.87. Clearing the flag limits the boost to this shot.
		if(PowerShotBool) {
			PlayerAnimC.SetFloat("Speed", 1.25f + AnimationSpeed);
			SpeedF = SpeedF * 1.5f;
			CalcAngle = CalcAngle / 1.5f;
			PowerShotBool = false;
		}
		ProjecTileTarget.initialVelocity = SpeedF;
		ProjecTileTarget.AngleSwipeHeight = CalcAngle;

		VisualBallGO.GetComponent<Animator>().Play("BallAnimation");
		ProjecTileTarget.getBearing2();
		CamGO.GetComponent<ReplayCams>().FollowBool = true;
		Ball.GetComponent<TrailRenderer>().time = 0.5f;
		Ball.GetComponent<TrailRenderer>().enabled = true;

		
	}

	public void ResetGame2() {
		Time.timeScale = 1;
		// Making the body kinematic with zero velocity stops the ball before it is moved.
		Ball.transform.eulerAngles = Vector3.zero;
		Ball.GetComponent<Rigidbody>().isKinematic = true;
		Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
		// The trail is switched off with zero time during the jump to StartPos, so no streak is
		// drawn along the move; it is then restored with a time of 0.6.
		Ball.GetComponent<TrailRenderer>().enabled = false;
		Ball.GetComponent<TrailRenderer>().time = 0;
		Ball.transform.position = StartPos;
		Ball.GetComponent<TrailRenderer>().enabled = true;
		Ball.GetComponent<TrailRenderer>().time = 0.6f;
		Ball.GetComponent<Rigidbody>().isKinematic = false;
		
		startTimer = false;
		StartTimerBool = false;
		timer = 0;
		CamGO.GetComponent<ReplayCams>().ResetCam();
		CamGO.GetComponent<ReplayCams>().FollowBool = false;
		
		Time.timeScale = 1;
		
		VisualBallGO.GetComponent<Animator>().Play("NoAnimation");
	}
	/// <summary>
	/// Resets every shot-related object for the next attempt; Update calls it when the ball timer
	/// runs out.
	/// </summary>
	public void StartNewBall() {
		ProjecTileTarget.CalcOnce = false;
		ProjecTileTarget.FinalTargetP.SetActive(false);
		BallGO.GetComponent<HitScript>().HitCounterInt = 0;
		BallGO.GetComponent<Rigidbody>().isKinematic = true;
		BallGO.GetComponent<Rigidbody>().velocity = Vector3.zero;
		MouseSwipeScript.ShootStartedBool = false;
		
		// The glow and the player's power-shot sound flag show whether the next RealShoot will be
		// boosted.
		if(PowerShotBool) {
			PlayerGO.GetComponent<ShootSoundScript>().PowerShotBool = true;
			ProjecTileTarget.PowerShotBool2 = true;
			GlowGameObject.SetActive(true);
		}
		else {
			PlayerGO.GetComponent<ShootSoundScript>().PowerShotBool = false;
			GlowGameObject.SetActive(false);
			ProjecTileTarget.PowerShotBool2 = false;
		}

		// A pending movable target is created once and its flag cleared; otherwise the main target
		// is hidden.
		if(ActivateMovableTargetBool) {
			MovableGO.GetComponent<MultiplierScript>().CreateRandomMultiplier();
			ActivateMovableTargetBool = false;
		}
		else {
			MainTargetGO.SetActive(false);
		}
		StartScript_Script.ExtraPoint = 1;

		StartTimerBool = false;
		StartScript_Script.ResetGoal();
		GoalKeeperGO.GetComponent<BipedIK> ().enabled = false;
		GoalKeeperGO.GetComponent<Animator>().Play("Idle");
		AreasGO.SetActive(true);
		// Fixed local positions put the ball and player back at the kick point, with the player
		// turned toward TargetGO2.
		BallGO.transform.localPosition = new Vector3 (0.497f, 0.124f, 0.77f);
		PlayerGO.transform.localPosition = new Vector3 (0.1921369f, 0f, -1.618881f);
		PlayerGO.transform.LookAt(TargetGO2.transform.position);
		GoalTriggerGO.SetActive(true);
		StartScript_Script.CalcShootHitted();


		
		// Time scale, timers and camera are reset as in ResetGame2, which ends any slow motion
		// started by Update.
		Time.timeScale = 1;
		startTimer = false;
		StartTimerBool = false;
		timer = 0;
		CamGO.GetComponent<ReplayCams>().ResetCam();
		CamGO.GetComponent<ReplayCams>().FollowBool = false;
		VisualBallGO.GetComponent<Animator>().Play("NoAnimation");

		NoDistanceCheckBool = false;
		//spawn goalkeepers around here
		if(ChallangeRandomizeBool) {
			GetComponent<RandomPositions>().RandomizePositions2();
			ChallangeRandomizeBool = false;
		}
		RandomSpawnGO.GetComponent<RandomSpawnPosition>().CalcRandomSpawnPos();
		GoalKeeperGO.GetComponent<Animator>().enabled = false;
		GoalKeeperGO.transform.eulerAngles = Vector3.zero;
		GoalKeeperGO.GetComponent<Animator>().enabled = true;
		// Unit vector from the keeper's old position to the ball. Adding it to the fixed goal
		// point moves the keeper one unit toward the ball; e.g. a ball straight ahead in +z puts
		// the keeper at z -9.
		Vector3 distance = BallGO.transform.position - GoalKeeperGO.transform.position;
		distance = distance.normalized;

		GoalKeeperGO.transform.position = new Vector3 (-1.05f, 0.022f, -10f) + distance;
		GoalKeeperGO.transform.LookAt(PlayerGO.transform.position);
		BallGO.transform.localPosition = new Vector3 (0.497f, 0.124f, 0.77f);
		GetComponent<ObsticlesScript>().CreateObsticle2();
	}
	/// <summary>
	/// Updates the shot tally without the full reset and sets NoDistanceCheckBool, which
	/// StartNewBall clears.
	/// </summary>
	public void StartNewBallDelay() {
		StartScript_Script.CalcShootHitted();
		NoDistanceCheckBool = true;
	}
	public bool ActivateMovableTargetBool = false;
	public GameObject AreasGO;
	public GameObject PlayerBallGO;
	public GameObject GoalKeeperGO;
	public GameObject MainTargetGO;
	

	bool NoDistanceCheckBool = false;
	public float Ball_Max_Timer;
	public bool StartTimerBool = false;
	public GameObject MovableGO;


	void Update() {
		if(StartTimerBool) {
			// Time.deltaTime is scaled by timeScale, so slow motion also slows this timer.
			timer += Time.deltaTime;
			// Slow motion applies while the ball's z lies between 1.5 below and 5 above the
			// target's z, e.g. from 18.5 to 25 for a target at 20.
			if(BallGO.transform.position.z < TargetGO2.transform.position.z + 5) {
				if(TargetGO2.transform.position.z - 1.5f < BallGO.transform.position.z) {
					Time.timeScale = 0.625f;
				}
			}
			// StartNewBall clears StartTimerBool and the timer, so this fires once per ball.
			if(timer > Ball_Max_Timer) {
				StartNewBall();
			}
		}
	}
}
