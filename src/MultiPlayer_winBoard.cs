/*
 * Shows the end-of-match board and settles rewards. ShowWinBoard runs once per match, guarded by
 * CalcOnce, and first stops the Matchmaker. It takes this player's totals from StartScript and the
 * opponent's from the fields MultiPlayer_Opponent fills. It then reveals shots, hits and hit rate
 * step by step, with a cash sound and 0.35 s pauses. Last, it updates gold, experience, win and
 * loss counts and an ad counter stored in ObscuredPrefs.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class MultiPlayer_winBoard : MonoBehaviour
{
     public AudioClip CashSound;
     public Text TotalPointsText_Player1, TotalShotsText_Player1, TotalHitsText_Player1, PercentageText_Player1, GoldText;
     public int TotalScoreInt2, TotalShotsInt, HitShotsInt;
     public Text TotalPointsText_Player2, TotalShotsText_Player2, TotalHitsText_Player2, PercentageText_Player2;
     /// <summary>
     /// Opponent totals written by MultiPlayer_Opponent.UpdateScore and zeroed by ResetOpponent.
     /// </summary>
     public int TotalScoreInt_Player22, TotalShotsInt_Player2, HitShotsInt_Player2;
     public GameObject MultiPlayerGO;

     public GameObject CommercialGO;


     public void CashSoundFunc()
     {
        gameObject.GetComponent<AudioSource>().clip = CashSound;
         gameObject.GetComponent<AudioSource>().Play();
     }

     bool GotItBool;

     public void StartWinBoard()
     {
         StartCoroutine(ShowWinBoard());
     }

     int WinningInt;
     public bool CalcOnce;

     IEnumerator ShowWinBoard()
     {
         // CalcOnce is set back between matches (MultiPlayer_Opponent.ResetOpponent), so each
         // match's rewards are applied once.
         if (CalcOnce == false)
         {
             CalcOnce = true;
             MultiPlayerGO.GetComponent<Matchmaker>().NoMoreUpdate2 = true;
             // Player 1 is this player: the totals of this round's score keeper.
             StartScript MyScore = MultiPlayerGO.GetComponent<Matchmaker>().GameLogicGO.GetComponent<StartScript>();
             TotalScoreInt2 = MyScore.ScoreInt;
             TotalShotsInt = MyScore.TotalShootsStarted;
             HitShotsInt = MyScore.TotalShootsHitted;

             TotalPointsText_Player1.text = TotalScoreInt2.ToString();
             // Hit rate in percent, set to 0 when no shots were taken so there is no division by
             // zero.
             float PercantageF = TotalShotsInt > 0 ? (float)HitShotsInt / (float)TotalShotsInt : 0f;
             PercantageF *= 100;
             TotalPointsText_Player2.text = TotalScoreInt_Player22.ToString();
             float PercantageF2 = TotalShotsInt_Player2 > 0 ? (float)HitShotsInt_Player2 / (float)TotalShotsInt_Player2 : 0f;
             PercantageF2 *= 100;
             MultiPlayerGO.GetComponent<Matchmaker>().GameStartedBool = false;
             MultiPlayerGO.GetComponent<Matchmaker>().enabled = false;
             MultiPlayerGO.GetComponent<Matchmaker>().enabled = false;


             // Experience is hits × 60 × hit rate / 100. For example, 8 hits from 10 shots (80%)
             // gives 8 × 60 × 80 / 100 = 384.
             int ExperienceInt = (int)(HitShotsInt * 60 * PercantageF * 1f / 100f);
             int GetCurrentExperience = ObscuredPrefs.GetInt("Experience");
             GetCurrentExperience += ExperienceInt;
             ObscuredPrefs.SetInt("Experience", GetCurrentExperience);

             // 1 means this player scored more, 2 means the opponent did, and 3 is a tie.
             if (TotalScoreInt2 > TotalScoreInt_Player22)
             {
                 WinningInt = 1;
             }
             if (TotalScoreInt2 < TotalScoreInt_Player22)
             {
                 WinningInt = 2;
             }
             if (TotalScoreInt2 == TotalScoreInt_Player22)
             {
                 WinningInt = 3;
             }

             CashSoundFunc();
             yield return new WaitForSeconds(0.35f);


             CashSoundFunc();
             TotalShotsText_Player1.text = TotalShotsInt.ToString();
             TotalShotsText_Player2.text = TotalShotsInt_Player2.ToString();

             yield return new WaitForSeconds(0.35f);

             CashSoundFunc();
             TotalHitsText_Player1.text = HitShotsInt.ToString();
             TotalHitsText_Player2.text = HitShotsInt_Player2.ToString();

             yield return new WaitForSeconds(0.35f);

             CashSoundFunc();
             PercentageText_Player1.text = (PercantageF.ToString("0"));
             PercentageText_Player2.text = (PercantageF2.ToString("0"));

             yield return new WaitForSeconds(0.35f);


             CashSoundFunc();
             if (WinningInt == 1)
             {
                 // A win pays twice the entry fee, and a fee of 10 is first treated as 12.5, so it
                 // pays 25. A fee of 20 pays 40.
                 float Gold = ObscuredPrefs.GetInt("EntyFee");
                 if (Gold == 10.0f)
                 {
                     Gold = 12.5f;
                 }
                 Gold *= 2;
                 GoldText.text = ((int)Gold).ToString();
                 int getGold = ObscuredPrefs.GetInt("Gold");
                 getGold += (int)Gold;
                 ObscuredPrefs.SetInt("Gold", getGold);
                 // Siege
                 int getWinns = ObscuredPrefs.GetInt("MultiPlayerWins");
                 getWinns += 1;
                 ObscuredPrefs.SetInt("MultiPlayerWins", getWinns);
             }
             if (WinningInt == 2)
             {
                 // A loss subtracts the entry fee from gold and shows 0 won.
                 float Gold = ObscuredPrefs.GetInt("EntyFee");
                 int getGold = ObscuredPrefs.GetInt("Gold");
                 getGold -= (int)Gold;

                 ObscuredPrefs.SetInt("Gold", getGold);
                 GoldText.text = ("0");

                 // Verloren
                 int getlooses = ObscuredPrefs.GetInt("Multiplayerlooses");
                 getlooses += 1;
                 ObscuredPrefs.SetInt("Multiplayerlooses", getlooses);
             }
             if (WinningInt == 3)
             {
                 // A tie adds the entry fee to gold and shows that amount.
                 float Gold = ObscuredPrefs.GetInt("EntyFee");
                 GoldText.text = ((int)Gold).ToString();
                 int getGold = ObscuredPrefs.GetInt("Gold");
                 getGold += (int)Gold;

                 ObscuredPrefs.SetInt("Gold", getGold);
             }



          
             // This player's totals are cleared here, while the opponent's are cleared by
             // ResetOpponent.
             WinningInt = 0;
             TotalShotsInt = 0;
             HitShotsInt = 0;
             TotalScoreInt2 = 0;




             // Counts finished matches, and every even count (2, 4, …) requests a full-screen ad.
             int getComCounter = ObscuredPrefs.GetInt("CommercialCounter");
             getComCounter += 1;
             ObscuredPrefs.SetInt("CommercialCounter", getComCounter);

             if (getComCounter % 2 == 0 && getComCounter != 0)
             {
                 CommercialGO.GetComponent<IngameCommercials>().RequestFullScreenCommercial();
             }

        }
    }

     public void Quit()
     {
         // Loads the scene named MainMenu.
         Application.LoadLevel("MainMenu");
     }
}
