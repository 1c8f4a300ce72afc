using UnityEngine;
using System.Collections.Generic;

	/// <summary>
	/// At start, places 20 preview markers along a projectile arc. Key 1 launches this object along
	/// ShootAngle.
	/// </summary>
	public class Trajectory : MonoBehaviour {

		public float speed;
		public float Gravity;
		public float ShootAngle;
		public Transform EndPosGO;
		public Vector3 EndPos;
		public Vector3 OptimalDirection;
		public float time;
		public float TimerIntervall;
		public float xt;
		public float yt;
		public float rt;
		public GameObject projectile;
		public GameObject TargeterGO;

		private List<Vector3> PosList =new List<Vector3>();

		
		void Start () {
			EndPos = EndPosGO.transform.position;
			OptimalDirection =  EndPosGO.transform.position - transform.position;

			Gravity = 9.81f;
			time=1;
			// Mathf.Cos and Mathf.Sin read ShootAngle in radians.
			xt = speed*time*Mathf.Cos(ShootAngle);
			yt = speed*time*Mathf.Sin(ShootAngle)-Gravity/2*time*time;	
			rt = xt/yt;
		
			for(int i=0;i<20;i++)
			{

		
				// Marker i sits at time i seconds, forward along z = speed·i·cos and up y = speed·i·sin
				// − 4.905·i², as ShootBall launches. With speed 10 and angle 0, marker 2 lands at
				// (0, −19.62, 20) from this object.
				xt = speed*(i)*Mathf.Cos(ShootAngle);
				yt = speed*(i)*Mathf.Sin(ShootAngle)-Gravity/2*(i)*(i);	

				
				PosList.Add(new Vector3(0,yt,xt));	
				
			}
			for(int i=0;i<20;i++)
			{
			
				GameObject projectiles= Instantiate(projectile,transform.position,transform.rotation) as GameObject;
				// Positions are offset by this object's position, where the ball starts.
				projectiles.transform.position=transform.position+PosList[i];

			}

		}

	public void ShootBall(){

		
		Debug.Log("Shoot");
		// ShootAngle is in radians, raising the shot as in the preview; a positive x angle pitches down.
		gameObject.transform.eulerAngles = new Vector3(-ShootAngle*Mathf.Rad2Deg,0,0);
		gameObject.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.forward * speed);

	}

		void Update () {

		if(Input.GetKeyDown("1")){
			
			ShootBall();
		}
			
	}
	}//Klasse
