/*
 * Turns a mouse or touch swipe into a shot, then steers the ball in flight. ShootScript.startTimer
 * switches between the two phases: while false, a long enough swipe sets the shot angle, calls
 * Shoot and sets the flag; while true, dragging pushes the ball sideways or down. Curve and lob
 * strength come from the saved stats at start.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class MouseSwipe : MonoBehaviour
{
	private Vector2 firstPressPos;

	private Vector2 secondPressPos;

	private Vector2 currentSwipe;

	public GameObject Ball;

	private float PrezisionInt;

	private float Prezision;

	private float LobFloat;

	public bool TutorialBool;

	public float DiffAngle;

	public float DiffAngle2;

	public float swipeAngle;

	public Vector3 StartVectorBall;

	public Vector2 DifVector2;

	public int smallestInt;

	public Vector2 v2;

	private float Timer;

	private bool PressedBool;

	public float dif2;

	public float SwipeHeight;

	public float SwipeSpeed;

	private bool GetStartPoint;

	private Vector2 StartPoint;

	private float NotMore;

	private bool EndBool;

	public bool ShootStartedBool;

	private void Start()
	{
		PrezisionInt = ObscuredPrefs.GetInt("TotalCRUVE");
		if (TutorialBool)
		{
			PrezisionInt = 80f;
		}
		// Each curve point adds 3.5 percent to the sideways force: 20 points gives 1.7, and the
		// tutorial's 80 gives 3.8. Any special ball sets it to 2.4.
		Prezision = 1f + 0.035f * PrezisionInt;
		if (ObscuredPrefs.GetInt("SpecialBallCounter") > 0)
		{
			Prezision = 2.4f;
		}
		LobFloat = 1f + 0.035f * ObscuredPrefs.GetInt("TotalACCURACY");
		if (TutorialBool)
		{
			LobFloat = 3.8f;
		}
		StartVectorBall = Ball.transform.position;
	}

	private void Update()
	{
		Swipe();
	}

	public void Swipe()
	{
		if (!GetComponent<ShootScript>().startTimer)
		{
			if (Input.GetMouseButtonDown(0))
			{
				PressedBool = true;
				firstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			}
			if (PressedBool)
			{
				Timer += Time.deltaTime;
				// The hold time lowers SwipeSpeed from 0.45 toward 0: holding for 0.3 s gives
				// 0.15.
				SwipeSpeed = 0.45f - Timer;
				if (SwipeSpeed < 0f)
				{
					SwipeSpeed = 0f;
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
				GetStartPoint = false;
				PressedBool = false;
				Timer = 0f;
				secondPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				// Swipe length as a share of screen height; a 300-pixel swipe on a 1080-pixel
				// screen gives about 0.28, which passes the 0.2 threshold.
				SwipeHeight = Vector2.Distance(firstPressPos, secondPressPos) / Screen.height;
				if (SwipeHeight > 0.2f)
				{
					Vector2 vector = secondPressPos - firstPressPos / 2f;
					vector *= 10f;
					currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
					currentSwipe.Normalize();
					v2 = secondPressPos - firstPressPos;
					// Atan2 with x first measures the angle from straight up: an upward swipe
					// gives 0 and up and to the right gives 45.
					swipeAngle = Mathf.Atan2(v2.x, v2.y) * Mathf.Rad2Deg;
					Ball.GetComponent<projectileTargeter>().AngleYSwipe = swipeAngle;
					GetComponent<ShootScript>().Shoot();
					GetComponent<ShootScript>().startTimer = true;
				}
			}
		}
		else
		{
			if (Input.GetMouseButtonDown(0) && !GetStartPoint)
			{
				StartPoint = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				GetStartPoint = true;
			}
			// Steering works only after the shot has started and while the ball has hit at most
			// once.
			if (GetStartPoint && ShootStartedBool && Ball.GetComponent<HitScript>().HitCounterInt <= 1)
			{
				Vector2 pointerPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				Vector2 dragDirection = (StartPoint - pointerPos).normalized;
				// The force grows with forward speed: a z velocity of -30 gives a factor of 2.
				float speedFactor = Ball.GetComponent<Rigidbody>().velocity.z / 15f * -1f;
				NotMore = dragDirection.x + dragDirection.y;
				// The ball is pushed down only when the pointer is below the start point;
				// otherwise it only moves sideways.
				if (dragDirection.y > 0f)
				{
					Ball.GetComponent<Rigidbody>().AddForce(new Vector3(dragDirection.x * Prezision, dragDirection.y * -1f * LobFloat, 0f) * speedFactor);
				}
				else
				{
					Ball.GetComponent<Rigidbody>().AddForce(new Vector3(dragDirection.x * Prezision, 0f * LobFloat, 0f) * speedFactor);
				}
			}
			if (Input.GetMouseButtonUp(0))
			{
				GetStartPoint = false;
			}
		}
	}
}
