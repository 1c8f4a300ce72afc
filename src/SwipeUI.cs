/*
 * Reads one-finger horizontal swipes to step a game-mode menu left or right, playing an animator
 * state and calling MultiPlayer_Modes on each step. StartMultiPlayer, after gold and login checks,
 * and Start_VS_Friend, with a fixed fee of 10, both dress the arena through ChangeScene and then
 * stop input and hide the menu. ChangeScene maps the entry fee to wall and floor textures, one
 * weather object, a goalkeeper level and an increase to the stored TotalDifficulty, then saves the
 * fee as EntyFee. StopUI and StartUI toggle NoInputsBool, which gates all of Update.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class SwipeUI : MonoBehaviour {
	/// <summary>
	/// Screen position where the current touch began; it is also tested against the top and bottom
	/// dead zones on every frame.
	/// </summary>
	public Vector2 startPos;		
	public Vector2 EndPos;
	/// <summary>
	/// Offset from startPos, set on each Moved phase; only its normalized form is used to classify
	/// a swipe.
	/// </summary>
	public Vector2 direction;
	/// <summary>
	/// Set only when the touch has moved, so a tap that never moves is not treated as a swipe.
	/// </summary>
	public bool directionChosen;
	/// <summary>
	/// Set when the touch ends; a swipe is evaluated only when this and directionChosen are both
	/// true.
	/// </summary>
	bool EndBool;
	/// <summary>
	/// Minimum horizontal travel in pixels, 1% of screen width, so 10.8 on a screen 1080 pixels
	/// wide.
	/// </summary>
	float swipeminlengthX;
	float swipeminlengthY;
	float SwipeXLength;
	float SwipeYLength;
	public Animator UIAnim;
	/// <summary>
	/// Index of the selected mode panel, clamped to 0..3 in Update.
	/// </summary>
	int SwipeCounter;
	public GameObject MultiPlayerGO;
	public GameObject SoundGO;
	public GameObject SwipeBorderGO;
	public bool NoInputsBool;
	public GameObject SearchingBorder;
	public GameObject RelogGO;
	public GameObject NotEnoughGoldGO;
	public GameObject[] WallsGO;
	public GameObject GroundGO;
	public AudioSource[] SoundGO_audiosource;
	Texture TextrueWalls;
	Texture TextrueWalls_NRM;
	/// <summary>
	/// Working copy of the stored TotalDifficulty while ChangeScene adds the fee's increment.
	/// </summary>
	int DificultyTotal;

	public GameObject SunGO;
	public GameObject SnowGO;
	public GameObject RainGO;

	public StartScript startscript;

	// Use this for initialization
	void Start () {
		// Both thresholds are derived from screen width, so the required travel scales with
		// resolution.
		swipeminlengthX = Screen.width/100f;
		swipeminlengthY = Screen.width/100f;
		SwipeCounter = 0;
	}
	public void StopUI(){
		NoInputsBool=true;
	}
	public void StartUI(){
		NoInputsBool = false;
		// Also shows the swipe border again after the match-start methods have hidden it.
		SwipeBorderGO.SetActive(true);
	}

	/// <summary>
	/// Checks the stored Gold against the fee first and login second; each failure shows its own
	/// panel and plays a sound from this object, not from SoundGO.
	/// </summary>
	public void StartMultiPlayer(int NeededGold){
		if(NeededGold <= ObscuredPrefs.GetInt("Gold")){
			if(MultiPlayerGO.GetComponent<MainGui>().LoggedIN==true){
				// ChangeScene runs before StartQuickmatch, so TotalDifficulty and EntyFee are
				// already stored when the quickmatch is started.
				ChangeScene(NeededGold);
				SearchingBorder.SetActive(true);
				// Clears a pending swipe end so it is not processed when input resumes.
				EndBool=false;
				StopUI ();
				SoundGO.GetComponent<PlaySingleSound>().PlaySound();
				SwipeBorderGO.SetActive(false);
				MultiPlayerGO.GetComponent<MultiPlayer_Start>().StartQuickmatch();
				gameObject.GetComponent<ShowGameObject>().Show();
				// Deactivating this object stops its Update, so no swipes are read until it is
				// reactivated.
				gameObject.SetActive(false);
				SwipeBorderGO.SetActive(false);
			}else{
				RelogGO.SetActive(true);
				GetComponent<PlaySingleSound>().PlaySound();
			}
		}else{
			NotEnoughGoldGO.SetActive(true);
			GetComponent<PlaySingleSound>().PlaySound();
		}
	}

	/// <summary>
	/// Uses the fee-10 layout and difficulty step without checking gold or login, and does not
	/// start a quickmatch.
	/// </summary>
	public void Start_VS_Friend(){
		int GoldINt = 10;
		ChangeScene(GoldINt);
		SearchingBorder.SetActive(true);
		EndBool=false;
		StopUI ();
		SoundGO.GetComponent<PlaySingleSound>().PlaySound();
		SwipeBorderGO.SetActive(false);
		gameObject.GetComponent<ShowGameObject>().Show();
		gameObject.SetActive(false);
		SwipeBorderGO.SetActive(false);
	}

	/// <summary>
	/// Each supported fee selects one block. A fee that matches none, such as 100, changes no
	/// textures or difficulty but is still saved as EntyFee. For example, fee 125 loads Grass walls
	/// and floor, turns on rain, requests goalkeeper level 5 and adds 3 to TotalDifficulty, so a
	/// stored 4 becomes 7.
	/// </summary>
	void ChangeScene(int GoldINt){
		if(GoldINt==10){
			// Loads the same two textures on every pass and assigns them to material 0 of each
			// wall, as its main texture and its normal map.
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Urban") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Urban_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Urban Winter") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			// All three weather objects are turned off before one is turned on, so exactly one
			// stays active whatever the previous match used.
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			SnowGO.SetActive(true);
			// The increment is 1 at this fee and rises by one per tier, reaching 8 at fee 5000.
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			DificultyTotal = DificultyTotal+1;
			startscript.MultiplayerGoalKeeper(2);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}

		if(GoldINt==50){
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Industrial") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Industrial_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Industrial") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			startscript.MultiplayerGoalKeeper (4);
			DificultyTotal = DificultyTotal+2;
			startscript.MultiplayerGoalKeeper(3);
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			SunGO.SetActive(true);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}
		if(GoldINt==125){
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Grass") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Grass_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Grass") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			DificultyTotal = DificultyTotal+3;
			startscript.MultiplayerGoalKeeper (5);
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			RainGO.SetActive(true);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}
		if(GoldINt==250){
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Arab") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Arab_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Arab") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			DificultyTotal = DificultyTotal+4;
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			SunGO.SetActive(true);
			startscript.MultiplayerGoalKeeper (6);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}
		// Fee 500 reuses the Industrial walls with the winter floor and snow.
		if(GoldINt==500){
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Industrial") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Industrial_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Industrial Winter") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			DificultyTotal = DificultyTotal+5;
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			SnowGO.SetActive(true);
			startscript.MultiplayerGoalKeeper (7);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}
		// Fee 1250 reuses the Urban walls but with the plain Urban floor and sun, unlike the
		// winter look at fee 10.
		if(GoldINt==1250){
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Urban") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Urban_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Urban") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			DificultyTotal = DificultyTotal+6;
			startscript.MultiplayerGoalKeeper (8);
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			SunGO.SetActive(true);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}
		if(GoldINt==2500){
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Grass") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Grass_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Grass") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			DificultyTotal = DificultyTotal+7;
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			SunGO.SetActive(true);
			startscript.MultiplayerGoalKeeper(9);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}

		if(GoldINt==5000){
			for(int i=0; i < WallsGO.Length;i++){
				TextrueWalls = Resources.Load("Walls/Arab") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TextrueWalls);
				TextrueWalls_NRM = Resources.Load("Walls/Arab_normal") as Texture;
				WallsGO[i].GetComponent<MeshRenderer> ().materials [0].SetTexture ("_BumpMap", TextrueWalls_NRM);
			}
			Texture TexturGround = Resources.Load("Floor/Arab") as Texture;
			GroundGO.GetComponent<MeshRenderer> ().materials [0].SetTexture ("_MainTex", TexturGround);
			DificultyTotal = ObscuredPrefs.GetInt("TotalDifficulty");
			DificultyTotal = DificultyTotal+8;
			startscript.MultiplayerGoalKeeper (10);
			SnowGO.SetActive(false);
			RainGO.SetActive(false);
			SunGO.SetActive(false);
			RainGO.SetActive(true);
			ObscuredPrefs.SetInt("TotalDifficulty",DificultyTotal);
		}
		ObscuredPrefs.SetInt("EntyFee", GoldINt);
	}
	void Update () {
		// While NoInputsBool is set, touch handling and swipe evaluation are both skipped.
		if(NoInputsBool==false){
			if (Input.touchCount > 0)
			{
				// Only the first touch is tracked; other fingers are ignored.
				Touch touch = Input.GetTouch(0);
				switch (touch.phase)
				{
				case TouchPhase.Began:
					startPos = touch.position;
					directionChosen = false;
					break;

				case TouchPhase.Moved:
					// Recomputed on every Moved frame from the fixed startPos, so it always spans
					// the whole drag rather than the last step.
					direction = touch.position - startPos;
					directionChosen = true;
					break;
				case TouchPhase.Ended:
					EndPos = touch.position;
					// Absolute horizontal and vertical travel from start to release; only the
					// horizontal value is compared with the threshold.
					SwipeXLength = EndPos.x - startPos.x;
					if(SwipeXLength<0){
						SwipeXLength = SwipeXLength*-1;
					}
					SwipeYLength = EndPos.y - startPos.y;
					if(SwipeYLength<0){
						SwipeYLength = SwipeYLength*-1;
					}
					EndBool = true;
					break;
				}
			}
			// Touch positions are measured from the bottom-left corner, so this band is the bottom
			// quarter of the screen and the next one starts three quarters of the way up.
			Rect SafeStartZone = new Rect(0, 0, Screen.width, Screen.height/4f);
			Rect SafeEndZone = new Rect(0, Screen.height - Screen.height/4f, Screen.width, Screen.height/3.5f);
					
			// A swipe that began in either band is ignored by returning before it is evaluated.
			if(new Rect(SafeStartZone).Contains(new Vector2(startPos.x,startPos.y),true)) return;
			if(new Rect(SafeEndZone).Contains(new Vector2(startPos.x,startPos.y),true)) return;

			if(directionChosen == true && EndBool == true){
				direction.Normalize();
				// A left swipe needs a normalized x below −0.9, which is within about 26° of
				// horizontal. For example, dragging from (800,600) to (500,650) gives (−300,50),
				// which normalizes to about (−0.986,0.164); the 300 pixels of horizontal travel
				// exceed the threshold, so the counter steps up.
				if(direction.x<-0.9 && direction.y < 0.45f && direction.y > -0.45f && SwipeXLength>swipeminlengthX){
					SwipeCounter = SwipeCounter+1;
					// Clamped at 3, so another left swipe there replays Swipe3_4 and calls
					// Game_Mode_Right again.
					if(SwipeCounter>3){
						SwipeCounter =3;
					}
					if(SwipeCounter==1){
						UIAnim.Play("Swipe1_2");
						MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Right();
					}
					if(SwipeCounter==2){
						UIAnim.Play("Swipe2_3");
						MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Right();
					}
					if(SwipeCounter==3){
						UIAnim.Play("Swipe3_4");
						MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Right();
					}
				}
				// A right swipe mirrors this, stepping the counter down and calling
				// Game_Mode_Left.
				if(direction.x>0.9f && direction.y < 0.45f && direction.y > -0.45f  && SwipeXLength>swipeminlengthX){

					SwipeCounter = SwipeCounter-1;
					// Clamped at 0, so another right swipe there replays Swipe2_1 and calls
					// Game_Mode_Left again.
					if(SwipeCounter<0){
						SwipeCounter =0;
					}
					if(SwipeCounter==0){
						UIAnim.Play("Swipe2_1");
						MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Left();
					}
					if(SwipeCounter==1){
						UIAnim.Play("Swipe3_2");
						MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Left();
					}
					if(SwipeCounter==2){
						UIAnim.Play("Swipe4_3");
						MultiPlayerGO.GetComponent<MultiPlayer_Modes>().Game_Mode_Left();
					}
				}

				// Consumes the swipe so it acts only once; a new touch must set both flags again.
				if(EndBool==true){
					EndBool = false;
					directionChosen = false;
				}
			}
		}
	}
}
