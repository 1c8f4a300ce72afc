/*
 * Signs the player out of Google Play Games when the application quits.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;


public class QuitGame : MonoBehaviour {


	void OnApplicationQuit () 
	{

		PlayGamesPlatform.Instance.SignOut();

	}
	
}
