/*
 * Starts and restarts multiplayer matches from UI actions by enabling the Matchmaker and
 * MultiPlayer_Opponent components on the same object and calling into them. A rematch first checks
 * the stored gold against the entry fee. StartRematch then runs a delayed coroutine that resets
 * the match state and the StartScript and ShootScript counters before a new game starts.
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

public class MultiPlayer_Start : MonoBehaviour
{

     public GameObject NotEnoughGOldGO;

     public void StartQuickmatch()
     {
         GetComponent<ShowGameObject>().Show();
         GetComponent<Matchmaker>().enabled = true;
         GetComponent<MultiPlayer_Opponent>().enabled = true;
         GetComponent<Matchmaker>().BeginnSearching();
     }

     public void StartInviteGame()
     {
         GetComponent<Matchmaker>().StartInvitation();
     }


     public void Start_InvitationGame()
     {
         GetComponent<ShowGameObject>().Show();
         GetComponent<Matchmaker>().enabled = true;
         GetComponent<MultiPlayer_Opponent>().enabled = true;
     }


     /// <summary>
     /// Allowed only if Gold is at least the stored entry fee under the EntyFee key. Otherwise a
     /// sound plays and the not-enough-gold object is shown.
     /// </summary>
     public void RestartGame()
     {
         if (ObscuredPrefs.GetInt("Gold") >= (ObscuredPrefs.GetInt("EntyFee")))
         {
             GetComponent<Matchmaker>().enabled = true;
             GetComponent<Matchmaker>().RematchInt = 1;
             GetComponent<Matchmaker>().NoMoreUpdate2 = false;
         }
         else
         {
             GetComponent<PlaySingleSound>().PlaySound();
             NotEnoughGOldGO.SetActive(true);
         }
     }

     public void StartRematch()
     {
         // SendOnce drops repeat calls until RematchJOW clears it at the end of the restart, so
         // only one delayed restart runs at a time.
         if (SendOnce == false)
         {
             StartCoroutine(StartRematchDelay());
             SendOnce = true;
         }
     }

     bool SendOnce;

     IEnumerator StartRematchDelay()
     {
         MainScriptsGO.GetComponent<StartScript>().RandomInteger = 0;

         // Waits 1.5 s before resetting. The rematch flag is then cleared in both the Matchmaker
         // and the MultiplayerController singleton.
         yield return new WaitForSeconds(1.5f);
         GetComponent<Matchmaker>().StartDelayF = 3f;
         GetComponent<Matchmaker>().RematchReset();
         GetComponent<Matchmaker>().RematchInt = 0;
         MultiplayerController.Instance.RematchInt = 0;
         RematchJOW();
     }



     public void RematchJOW()
     {
         WinboardGO.SetActive(false);
         IngameBorderGO.SetActive(false);
         GetComponent<Matchmaker>().Start_MultiPlayer_Game();
         MainScriptsGO.GetComponent<StartScript>().ScoreInt = 0;
         MainScriptsGO.GetComponent<StartScript>().MultiPlayer = 0;
         MainScriptsGO.GetComponent<StartScript>().MultiplierCounter = 0;
         MainScriptsGO.GetComponent<ShootScript>().RematchFunc();
         MainScriptsGO.GetComponent<StartScript>().RematchFunction2();
         GetComponent<Matchmaker>().RematchInt = 0;
         MultiplayerController.Instance.RematchInt = 0;
         SendOnce = false;
     }

     public GameObject WinboardGO;
     public GameObject IngameBorderGO;
     public GameObject MainScriptsGO;
     public bool RematchBool;
}
