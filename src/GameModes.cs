/*
 * Sets up the in-game HUD once, based on the saved "GameMode" value. Modes 1, 2 and 5–8 keep the
 * timer UI and destroy the ball UI, and modes 3 and 4 do the opposite. Each mode reads its own
 * stage pref and raises values below 1 to 1, writing that back so later reads agree. Modes 1–4
 * then fill the level, score and next-score texts. Modes 5–8 only normalise the stage.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class GameModes : MonoBehaviour {


	public GameObject UI_Ball;
	public GameObject UI_Timer;
	public Text ScoreText;
	public Text Next_Score_Text;
	public Text Level_Text;
	public GameObject TargetScoreGO;
	public GameObject PlayerGO;
	// Use this for initialization
	void Start () {
		int GameModeINt = ObscuredPrefs.GetInt("GameMode");
		if(GameModeINt == 1){
			UI_Timer.SetActive(true);
			Destroy(UI_Ball);
			// A missing or zero stage is stored as 1, so a first run shows stage 1.
			int StageINt = ObscuredPrefs.GetInt("TimeAttackStage");
			if(StageINt < 1){
				StageINt = 1;
				ObscuredPrefs.SetInt("TimeAttackStage", 1);
			}
			// An empty format string gives the plain integer text.
			Level_Text.text = (StageINt).ToString(string.Empty);
			// Target is 5000 + stage × 500, so stage 2 shows 6000 and the next stage shows 6500.
			ScoreText.text  = (5000 + (StageINt*500)).ToString(string.Empty);
			Next_Score_Text.text  = (5000 + ((StageINt+1)*500)).ToString(string.Empty);
		}

		if(GameModeINt == 2){
			int NoStartBannerINt = ObscuredPrefs.GetInt("NoStartBanner");
			// Only when the banner flag is 0 is the HUD prepared here; otherwise the game is
			// started at once through the StartScene component on PlayerGO.
			if(NoStartBannerINt == 0){
				UI_Timer.SetActive(true);
				Destroy(UI_Ball);
				TargetScoreGO.SetActive(true);
				int StageINt = ObscuredPrefs.GetInt("TargetScoreStage");
				if(StageINt < 1){
					StageINt = 1;
					ObscuredPrefs.SetInt("TargetScoreStage", 1);
				}
				Level_Text.text = (StageINt).ToString(string.Empty);
				// The current score text comes from a saved value rather than from a formula.
				ScoreText.text  = ObscuredPrefs.GetInt("TargetSafedScore").ToString(string.Empty);
				// Works out to 700 × stage², so stage 3 gives 350 × 3 × 10 / 5 × 3 = 6300.
				Next_Score_Text.text  = (350f*StageINt*10f/5f*StageINt).ToString("0");
			} else {
				PlayerGO.GetComponent<StartScene>().StartGame();
			}
		}
		if(GameModeINt == 3){
			UI_Ball.SetActive(true);
			Destroy(UI_Timer);
			int StageINt = ObscuredPrefs.GetInt("ArcadeModeStage");
			if(StageINt < 1){
				StageINt = 1;
				ObscuredPrefs.SetInt("ArcadeModeStage", 1);
			}
			Level_Text.text = (StageINt).ToString(string.Empty);
			// Uses the same formula as mode 1: 5000 + stage × 500.
			ScoreText.text  = (5000 + (StageINt*500)).ToString(string.Empty);
			Next_Score_Text.text  = (5000 + ((StageINt+1)*500)).ToString(string.Empty);
		}
		if(GameModeINt == 4){
			UI_Ball.SetActive(true);
			Destroy(UI_Timer);
			int StageINt = ObscuredPrefs.GetInt("ExpertModeStage");
			if(StageINt < 1){
				StageINt = 1;
				ObscuredPrefs.SetInt("ExpertModeStage", 1);
			}
			Level_Text.text = (StageINt).ToString(string.Empty);
			// Starts from a lower base, so stage 1 shows 1500 and the next stage shows 2000.
			ScoreText.text  = (1000 + (StageINt*500)).ToString(string.Empty);
			Next_Score_Text.text  = (1000 + ((StageINt+1)*500)).ToString(string.Empty);
		}

		if(GameModeINt == 5){
			UI_Timer.SetActive(true);
			Destroy(UI_Ball);
			int StageINt = ObscuredPrefs.GetInt("TargetScoreStage");
			if(StageINt < 1){
				StageINt = 1;
				ObscuredPrefs.SetInt("TargetScoreStage", 1);
			}
		}
		if(GameModeINt == 6){
			UI_Timer.SetActive(true);
			Destroy(UI_Ball);
			int StageINt = ObscuredPrefs.GetInt("TargetScoreStage");
			if(StageINt < 1){
				StageINt = 1;
				ObscuredPrefs.SetInt("TargetScoreStage", 1);
			}
		}
		if(GameModeINt == 7){
			UI_Timer.SetActive(true);
			Destroy(UI_Ball);
			int StageINt = ObscuredPrefs.GetInt("TargetScoreStage");
			if(StageINt < 1){
				StageINt = 1;
				ObscuredPrefs.SetInt("TargetScoreStage", 1);
			}
		}
		if(GameModeINt == 8){
			UI_Timer.SetActive(true);
			Destroy(UI_Ball);
			int StageINt = ObscuredPrefs.GetInt("TargetScoreStage");
			if(StageINt < 1){
				StageINt = 1;
				ObscuredPrefs.SetInt("TargetScoreStage", 1);
			}
		}


	}
}
