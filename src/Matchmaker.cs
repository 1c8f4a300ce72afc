/*
 * Runs the client side of a two-player online match over the Google Play Games real-time API. It
 * starts a search, invitation or inbox, tracks room setup, trades identity and live score
 * messages, and starts, rematches or leaves the match. The shared MultiplayerController singleton
 * holds what the opponent sent, and Update polls it on a fixed tick and copies it into this
 * component's fields. SendNotToMuch steps the handshake: name, avatar URL, country code, then
 * full-state messages until the opponent's state arrives, after which the match starts.
 * NoMoreUpdate2 halts the loop once the match ends, is left or times out.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class Matchmaker : MonoBehaviour
{
	public Text Sending_Text;

	public int CharacterInt;

	public int ClothInt;

	public int GlassesInt;

	public int HairInt;

	public int HairColor;

	public int BallInt;

	public int TattooInt;

	public string Avatar_URL2;

	/// <summary>
	/// Target123 through ExtraMultiplier hold the opponent's live stats, copied from
	/// MultiplayerController on each connected tick and passed to MultiPlayer_Opponent.UpdateScore.
	/// </summary>
	public int Target123;

	public int TotalShoots;

	public int TotalHits;

	public int Multiplier;

	public int MultiplierCounter;

	public int ExtraMultiplier;

	public string Player2Name;

	public GameObject GameLogicGO;

	public int My_LevelInt;

	public GameObject LoopSoundGO;

	private float ProgressBarF;

	public SwipeUI swipeScript;

	public bool SpecialPlayerBool2;

	public int ClothIntSpecial;

	public int HairIntSpecial;

	public int HairColorIntSpecial;

	public int SkinIntSpecial;

	public int BodyNormalIntSpecial;

	public int GlassesIntSpecial;

	public Image ProgressBar;

	private float ProgressFMultiplier;

	public GameObject MultiplayerGameModesGO;

	public GameObject MyFlagGO;

	public int Player2Level;

	private bool SearchForPlayer = false;

	/// <summary>
	/// Set once the opponent's full state has arrived and the match has started; it stays set
	/// across rematches, which keeps the start-up block in Update from running again.
	/// </summary>
	public bool StartGameOnce2;

	public Text StatusText;

	public Text Player2ScoreBoardText;

	public GameObject BGSound;

	public GameObject Musicloopsound;

	public GameObject CommercialsGO;

	/// <summary>
	/// Subtracted from the 3-second wait in StartDelay, so 0.5 gives a 2.5-second wait.
	/// </summary>
	public float StartDelayF;

	public GameObject StartScreenGO;

	public GameObject StartLoadingScreenGO;

	public StartMultiPlayerGame startMultiplayerGameScript;

	/// <summary>
	/// Grows only while MultiplayerController reports a connection; each time it passes 1.75 -
	/// syncedF seconds, Update runs one handshake or sync tick.
	/// </summary>
	private float UpdateTimer;

	private string OldString;

	public Image G_Play_Image;

	/// <summary>
	/// Seconds spent waiting for a connection before a match has started; every 30 seconds the
	/// search-more prompt is offered. Each search entry point sets it back to zero.
	/// </summary>
	private float StartTimer;

	public GameObject ShowAskSearhMore;

	/// <summary>
	/// Handshake step: 0 sends the name, 1 the avatar URL, 2 the country code, 3 full-state
	/// messages until the opponent's state arrives, and 4 or more live sync. RematchReset jumps it
	/// to 4.
	/// </summary>
	private int SendNotToMuch = 0;

	private string ContryCode;

	/// <summary>
	/// Shortens the sync interval: at 0 a tick is every 1.75 s, and once live sync starts it is set
	/// to 0.5, giving a tick every 1.25 s.
	/// </summary>
	public float syncedF;

	public int RematchInt;

	public GameObject BackBtnGO;

	public GameObject ShowDiscoonectBorderGO;

	/// <summary>
	/// When true, Update returns after the opponent timeout check, so no more messages are sent or
	/// read until OpponendNotFound clears it.
	/// </summary>
	public bool NoMoreUpdate2;

	public GameObject Player1GoldCoinsGO;

	public GameObject Player2GoldCoinsGO;

	public GameObject BigGOldGO;

	/// <summary>
	/// True once live sync has run; the pause and quit handlers use it to end a running match.
	/// </summary>
	public bool WasPlaying;

	public bool GameStartedBool;

	private int SendingC = 0;

	private int RecievingInt = 0;

	public Text SendingText;

	public Text RecievingText;

	private float SyncF;

	/// <summary>
	/// Set on each connected tick; from then on, the opponent has 15 seconds to deliver its full
	/// state before the match is dropped.
	/// </summary>
	public bool FoundEnemyBool = false;

	private float EnemyFloaTimer;

	public GameObject DisconnectOppponent;

	/// <summary>
	/// Latches the timeout so the disconnect panel is shown only once per search.
	/// </summary>
	private bool ConnectionLostOnce = false;

	public GameObject FindSoundGO;

	public GameObject FaundTextGO;

	/// <summary>
	/// -10 means the opponent's full state has not arrived yet; the start-up block waits until
	/// MultiplayerController reports any other value.
	/// </summary>
	public int SkinsInt = -10;

	/// <summary>
	/// Every message in this class goes out as a reliable message.
	/// </summary>
	private bool reliable = true;

	/// <summary>
	/// First handshake message: the signed-in user's name as raw UTF-8 bytes.
	/// </summary>
	public void SendNameFirst()
	{
		byte[] bytes = Encoding.UTF8.GetBytes(Social.Active.localUser.userName);
		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, bytes);
	}

	public void StartInvitation()
	{
		// Each search entry point restarts the 30-second wait before the search-more prompt.
		StartTimer = 0f;
		MultiplayerController.Instance.StartInvitationMatch();
	}

	public void BeginnSearching()
	{
		StartTimer = 0f;
		MultiplayerController.Instance.StartMatchMaking();
	}

	public void StartInbox()
	{
		StartTimer = 0f;
		// Takes the pending invitation and hands it to the controller as if it had just arrived;
		// the true argument is passed as is.
		Invitation invite = PlayGamesPlatform.Instance.RealTime.GetInvitation();
		MultiplayerController.Instance.OnInvitationReceived(invite, true);
	}

	public void ShowInbox()
	{
		StartTimer = 0f;
		MultiplayerController.Instance.ShowInbox();
	}

	public void OnRoomSetupProgress(float progress)
	{
		// Sets the bar width in proportion to progress. With a starting width of 400,
		// ProgressFMultiplier is 4, so a progress of 50 gives a width of 200 and 100 gives the
		// full width.
		ProgressBar.rectTransform.sizeDelta = new Vector2(progress * ProgressFMultiplier, ProgressBar.rectTransform.sizeDelta.y);
	}

	public void OnRoomConnected(bool success)
	{
		// Only a successful connection starts the friend game; a failed one leaves the screens as
		// they are.
		if (success)
		{
			swipeScript.Start_VS_Friend();
			GetComponent<MultiPlayer_Start>().Start_InvitationGame();
		}
		else
		{
		}
	}

	private void Start()
	{
		// Marks the opponent's state as not yet received before any search starts.
		MultiplayerController.Instance.SkinsInt = -10;
		// The bar's width at start counts as 100 percent, so ProgressFMultiplier is the width of
		// one percent.
		ProgressBarF = ProgressBar.rectTransform.sizeDelta.x;
		ProgressFMultiplier = ProgressBarF / 100f;
	}

	/// <summary>
	/// Stops the Update loop before leaving the room, so no tick sends into a room that is closing;
	/// time runs at normal speed again.
	/// </summary>
	public void ExitGame()
	{
		NoMoreUpdate2 = true;
		Time.timeScale = 1f;
		MultiPlayerReset();
		GetComponent<MultiPlayer_Opponent>().ResetOpponent();
		PlayGamesPlatform.Instance.RealTime.LeaveRoom();
	}

	/// <summary>
	/// Leaves the room and puts back the mode menu and every flag and counter that Update checks,
	/// so a fresh search starts from handshake step 0 with the Update loop running again.
	/// </summary>
	public void OpponendNotFound()
	{
		MultiPlayerReset();
		GetComponent<MultiPlayer_Opponent>().ResetOpponent();
		PlayGamesPlatform.Instance.RealTime.LeaveRoom();
		MultiPlayerReset();
		MultiplayerController.Instance.SkinsInt = -10;
		StartTimer = 0f;
		FaundTextGO.SetActive(false);
		FoundEnemyBool = false;
		StartGameOnce2 = false;
		BackBtnGO.SetActive(true);
		ConnectionLostOnce = false;
		StartLoadingScreenGO.SetActive(false);
		MultiplayerGameModesGO.SetActive(true);
		NoMoreUpdate2 = false;
		WasPlaying = false;
		SendNotToMuch = 0;
		SendingC = 0;
	}

	/// <summary>
	/// Clears everything the controller holds about the opponent, so no stale name, avatar or score
	/// shows in the next match, and restarts the local handshake at step 0.
	/// </summary>
	public void MultiPlayerReset()
	{
		MultiplayerController.Instance.DoneBool = false;
		MultiplayerController.Instance.StatusString = string.Empty;
		MultiplayerController.Instance.ConnectedBool = false;
		MultiplayerController.Instance.ContryCode = string.Empty;
		MultiplayerController.Instance.RecieveCounter = 0;
		MultiplayerController.Instance.GetCurrentScore = 0;
		MultiplayerController.Instance.Player2Level = 0;
		MultiplayerController.Instance.Player2Name = string.Empty;
		MultiplayerController.Instance.MultiplierCounter = 0;
		MultiplayerController.Instance.ExtraMultiplier = 0;
		MultiplayerController.Instance.Multiplier = 0;
		MultiplayerController.Instance.TotalHits = 0;
		MultiplayerController.Instance.TotalShoots = 0;
		MultiplayerController.Instance.Target123 = 0;
		MultiplayerController.Instance.Avatar_URL2 = string.Empty;
		MultiplayerController.Instance.CharacterInt = 0;
		MultiplayerController.Instance.ClothInt = 0;
		MultiplayerController.Instance.GlassesInt = 0;
		MultiplayerController.Instance.HairInt = 0;
		MultiplayerController.Instance.HairColor = 0;
		MultiplayerController.Instance.BallInt = 0;
		MultiplayerController.Instance.TattooInt = 0;
		// Restores the not-received marker, so the next match waits for new opponent state.
		MultiplayerController.Instance.SkinsInt = -10;
		MultiplayerController.Instance.RematchInt = 0;
		SendNotToMuch = 0;
	}

	/// <summary>
	/// Clears only the per-match scores and keeps the name, avatar and country. Setting
	/// SendNotToMuch to 4 skips the three identity messages and the start of the match, which the
	/// first match has done (StartGameOnce2 stays set), and goes straight back to sending and
	/// showing the live state.
	/// </summary>
	public void RematchReset()
	{
		MultiplayerController.Instance.RecieveCounter = 0;
		MultiplayerController.Instance.GetCurrentScore = 0;
		MultiplayerController.Instance.MultiplierCounter = 0;
		MultiplayerController.Instance.ExtraMultiplier = 0;
		MultiplayerController.Instance.Multiplier = 0;
		MultiplayerController.Instance.TotalHits = 0;
		MultiplayerController.Instance.TotalShoots = 0;
		MultiplayerController.Instance.Target123 = 0;
		GetComponent<MultiPlayer_Opponent>().ResetOpponent();
		Target123 = 0;
		TotalShoots = 0;
		TotalHits = 0;
		Multiplier = 0;
		MultiplierCounter = 0;
		ExtraMultiplier = 0;
		SendNotToMuch = 4;
	}

	public void SendCounterToOtherPlayer(int CounterInt)
	{
		// Sends all four bytes of the integer, unlike SendMessage, which sends one byte per value.
		byte[] bytes = System.BitConverter.GetBytes(CounterInt);
		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, bytes);
	}

	public void SendUrlSecond()
	{
		// Second handshake message: the player's avatar image URL as UTF-8.
		byte[] bytes = Encoding.UTF8.GetBytes(PlayGamesPlatform.Instance.GetUserImageUrl());
		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, bytes);
	}

	public void SendContryCode()
	{
		// Third handshake message: the country code from the flag object's CountryDetection1, as
		// UTF-8.
		byte[] bytes = Encoding.UTF8.GetBytes(MyFlagGO.GetComponent<CountryDetection1>().countryCode);
		PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, bytes);
	}

	/// <summary>
	/// Builds a 16-byte state message. By position: 0 character, 1 cloth, 2 glasses, 3 hair style,
	/// 4 hair colour, 5 ball, 6 tattoo, 7 skin, 8 score, 9 shots started, 10 shots hit, 11
	/// multiplier, 12 multiplier counter, 13 level, 14 rematch flag, 15 extra multiplier. Both
	/// branches keep this layout.
	/// </summary>
	public void SendMessage()
	{
		if (!SpecialPlayerBool2)
		{
			byte[] playerBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("YourPlayer"));
			byte[] clothBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("Cloth"));
			byte[] glassBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("Glass"));
			byte[] hairStyleBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("HairStyle"));
			byte[] hairColorBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("HairColor"));
			byte[] ballBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("YourCurrentBall"));
			byte[] tattooBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("Tattoos"));
			byte[] skinBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("Skins"));
			byte[] targetHitsBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().NewScoreInt);
			byte[] shotsStartedBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().TotalShootsStarted);
			byte[] shotsHitBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().TotalShootsHitted);
			byte[] multiplierBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().MultiPlayer);
			byte[] multiplierCounterBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().MultiplierCounter);
			byte[] levelBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("MyLevel"));
			byte[] rematchBytes = System.BitConverter.GetBytes(RematchInt);
			byte[] extraMultiplierBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().ExtraMultiplier);
			List<byte> message = new List<byte>();
			// Only element 0 of each BitConverter array is sent. On little-endian devices that is
			// the low byte, so a value travels modulo 256: a score of 300 arrives as 44.
			message.Add(playerBytes[0]);
			message.Add(clothBytes[0]);
			message.Add(glassBytes[0]);
			message.Add(hairStyleBytes[0]);
			message.Add(hairColorBytes[0]);
			message.Add(ballBytes[0]);
			message.Add(tattooBytes[0]);
			message.Add(skinBytes[0]);
			message.Add(targetHitsBytes[0]);
			message.Add(shotsStartedBytes[0]);
			message.Add(shotsHitBytes[0]);
			message.Add(multiplierBytes[0]);
			message.Add(multiplierCounterBytes[0]);
			message.Add(levelBytes[0]);
			message.Add(rematchBytes[0]);
			message.Add(extraMultiplierBytes[0]);
			PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, message.ToArray());
		}
		else
		{
			// A special player always sends character 10 and tattoo 0, and takes cloth, glasses,
			// hair and skin from the special fields instead of the saved preferences.
			byte[] playerBytes = System.BitConverter.GetBytes(10);
			byte[] clothBytes = System.BitConverter.GetBytes(ClothIntSpecial);
			byte[] glassBytes = System.BitConverter.GetBytes(GlassesIntSpecial);
			byte[] hairStyleBytes = System.BitConverter.GetBytes(HairIntSpecial);
			byte[] hairColorBytes = System.BitConverter.GetBytes(HairColorIntSpecial);
			byte[] ballBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("YourCurrentBall"));
			byte[] tattooBytes = System.BitConverter.GetBytes(0);
			byte[] skinBytes = System.BitConverter.GetBytes(SkinIntSpecial);
			byte[] targetHitsBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().NewScoreInt);
			byte[] shotsStartedBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().TotalShootsStarted);
			byte[] shotsHitBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().TotalShootsHitted);
			byte[] multiplierBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().MultiPlayer);
			byte[] multiplierCounterBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().MultiplierCounter);
			byte[] levelBytes = System.BitConverter.GetBytes(ObscuredPrefs.GetInt("MyLevel"));
			byte[] rematchBytes = System.BitConverter.GetBytes(RematchInt);
			byte[] extraMultiplierBytes = System.BitConverter.GetBytes(GameLogicGO.GetComponent<StartScript>().ExtraMultiplier);
			List<byte> message = new List<byte>();
			message.Add(playerBytes[0]);
			message.Add(clothBytes[0]);
			message.Add(glassBytes[0]);
			message.Add(hairStyleBytes[0]);
			message.Add(hairColorBytes[0]);
			message.Add(ballBytes[0]);
			message.Add(tattooBytes[0]);
			message.Add(skinBytes[0]);
			message.Add(targetHitsBytes[0]);
			message.Add(shotsStartedBytes[0]);
			message.Add(shotsHitBytes[0]);
			message.Add(multiplierBytes[0]);
			message.Add(multiplierCounterBytes[0]);
			message.Add(levelBytes[0]);
			message.Add(rematchBytes[0]);
			message.Add(extraMultiplierBytes[0]);
			PlayGamesPlatform.Instance.RealTime.SendMessageToAll(reliable, message.ToArray());
		}
	}

	public void Start_MultiPlayer_Game()
	{
		// Runs the match start after a delay so the found screen stays visible first.
		StartCoroutine(StartDelay());
	}

	private IEnumerator StartDelay()
	{
		// Waits 3 - StartDelayF seconds, then hides the start and loading screens, swaps the music
		// objects, starts the opening animation and shows the opponent's name on the scoreboard.
		yield return new WaitForSeconds(3f - StartDelayF);
		startMultiplayerGameScript.EnableSoundsMultiplayer2();
		StartScreenGO.SetActive(false);
		StartLoadingScreenGO.SetActive(false);
		if (BGSound)
		{
			BGSound.SetActive(true);
		}
		if (Musicloopsound)
		{
			Musicloopsound.SetActive(false);
		}
		GameLogicGO.GetComponent<StartMultiPlayerGame>().StartFirstAnimation2();
		Player2ScoreBoardText.text = Player2Name;
	}

	public void EndGame()
	{
		// Stops the Update loop first, so no tick sends into the room being left.
		NoMoreUpdate2 = true;
		PlayGamesPlatform.Instance.RealTime.LeaveRoom();
	}

	private void OnApplicationQuit()
	{
		// If a match was running, time is frozen, the disconnect border is shown and the sync loop
		// is stopped.
		if (WasPlaying)
		{
			int gold = ObscuredPrefs.GetInt("Gold");
			int entryFee = ObscuredPrefs.GetInt("EntyFee");
			gold -= entryFee;
			WasPlaying = false;
			Time.timeScale = 0f;
			ShowDiscoonectBorderGO.SetActive(true);
			NoMoreUpdate2 = true;
		}
	}

	private void OnApplicationPause(bool pauseStatus)
	{
		// pauseStatus is not read, so either a pause or a resume during a running match ends it:
		// time freezes, the sync loop stops and GameStartedBool is cleared.
		if (WasPlaying)
		{
			int gold = ObscuredPrefs.GetInt("Gold");
			int entryFee = ObscuredPrefs.GetInt("EntyFee");
			gold -= entryFee;
			WasPlaying = false;
			MultiplayerController.Instance.IDisconnectedBool = false;
			Time.timeScale = 0f;
			NoMoreUpdate2 = true;
			GameStartedBool = false;
		}
	}

	private void Update()
	{
		if (Input.GetKeyDown("8"))
		{
			Start_MultiPlayer_Game();
		}
		// Counted every frame, and before the NoMoreUpdate2 return, so it keeps running while the
		// loop is halted. If 15 seconds pass between the first connected tick and the match start,
		// the disconnect panel is shown and the connection is marked lost.
		if (FoundEnemyBool && !StartGameOnce2 && !ConnectionLostOnce)
		{
			EnemyFloaTimer += Time.deltaTime;
			if (EnemyFloaTimer > 15f)
			{
				ConnectionLostOnce = true;
				EnemyFloaTimer = 0f;
				FoundEnemyBool = false;
				NoMoreUpdate2 = true;
				DisconnectOppponent.SetActive(true);
				MultiplayerController.Instance.ConnectedBool = false;
			}
		}
		// Everything below is the search and sync loop, stopped by exit, end, pause, quit or
		// timeout.
		if (NoMoreUpdate2)
		{
			return;
		}
		// While still searching, the search-more prompt is offered every 30 seconds, but only
		// while the back button is visible; after the handshake starts it is hidden.
		if (!MultiplayerController.Instance.ConnectedBool && !StartGameOnce2)
		{
			StartTimer += Time.deltaTime;
			if (StartTimer > 30f)
			{
				if (BackBtnGO.activeSelf)
				{
					ShowAskSearhMore.SetActive(true);
				}
				StartTimer = 0f;
			}
		}
		if (MultiplayerController.Instance.ConnectedBool)
		{
			UpdateTimer += Time.deltaTime;
		}
		// One tick of handshake and sync work. The timer only grows while connected, so no message
		// is sent before a room exists.
		if (UpdateTimer > 1.75f - syncedF)
		{
			UpdateTimer = 0f;
			if (FoundEnemyBool && !StartGameOnce2 && !WasPlaying && !ConnectionLostOnce)
			{
				// Adds one frame's time per tick to the same timer counted above, and is also kept
				// from running once WasPlaying is set.
				EnemyFloaTimer += Time.deltaTime;
				if (EnemyFloaTimer > 17f)
				{
					ConnectionLostOnce = true;
					EnemyFloaTimer = 0f;
					FoundEnemyBool = false;
					DisconnectOppponent.SetActive(true);
					NoMoreUpdate2 = true;
					MultiplayerController.Instance.ConnectedBool = false;
				}
			}
			if (MultiplayerController.Instance.ConnectedBool)
			{
				FoundEnemyBool = true;
				Target123 = MultiplayerController.Instance.Target123;
				TotalShoots = MultiplayerController.Instance.TotalShoots;
				TotalHits = MultiplayerController.Instance.TotalHits;
				Multiplier = MultiplayerController.Instance.Multiplier;
				MultiplierCounter = MultiplayerController.Instance.MultiplierCounter;
				ExtraMultiplier = MultiplayerController.Instance.ExtraMultiplier;
				// Live sync: sends this player's state and passes the opponent's latest stats to
				// the scoreboard every tick from now on, including after a rematch.
				if (SendNotToMuch >= 4)
				{
					syncedF = 0.5f;
					SendMessage();
					GetComponent<MultiPlayer_Opponent>().UpdateScore(Target123, TotalShoots, TotalHits, Multiplier, MultiplierCounter, ExtraMultiplier);
					WasPlaying = true;
				}
				// Step 3 sends the full state every tick until the opponent's arrives. This block
				// runs before the step checks below, so a tick that moves from 2 to 3 does not
				// also send here.
				if (!StartGameOnce2 && SendNotToMuch >= 3)
				{
					SendMessage();
					SkinsInt = MultiplayerController.Instance.SkinsInt;
					// The opponent's state has arrived. The step moves to 4 and the match starts
					// with the opponent built from the received appearance, name, level and
					// country; StartGameOnce2 keeps this block from running again.
					if (SkinsInt != -10)
					{
						SendNotToMuch++;
						Player1GoldCoinsGO.SetActive(true);
						Player2GoldCoinsGO.SetActive(true);
						BigGOldGO.SetActive(true);
						Start_MultiPlayer_Game();
						BackBtnGO.SetActive(false);
						ShowAskSearhMore.SetActive(false);
						ShowAskSearhMore.SetActive(false);
						StartGameOnce2 = true;
						CharacterInt = MultiplayerController.Instance.CharacterInt;
						ClothInt = MultiplayerController.Instance.ClothInt;
						GlassesInt = MultiplayerController.Instance.GlassesInt;
						HairInt = MultiplayerController.Instance.HairInt;
						HairColor = MultiplayerController.Instance.HairColor;
						BallInt = MultiplayerController.Instance.BallInt;
						TattooInt = MultiplayerController.Instance.TattooInt;
						Avatar_URL2 = MultiplayerController.Instance.Avatar_URL2;
						Target123 = MultiplayerController.Instance.Target123;
						TotalShoots = MultiplayerController.Instance.TotalShoots;
						TotalHits = MultiplayerController.Instance.TotalHits;
						Multiplier = MultiplayerController.Instance.Multiplier;
						MultiplierCounter = MultiplayerController.Instance.MultiplierCounter;
						ExtraMultiplier = MultiplayerController.Instance.ExtraMultiplier;
						Player2Name = MultiplayerController.Instance.Player2Name;
						Player2Level = MultiplayerController.Instance.Player2Level;
						ContryCode = MultiplayerController.Instance.ContryCode;
						SyncF = 0.5f;
						// The loop sound object is found by its spawned name and removed before
						// the match music starts.
						LoopSoundGO = GameObject.Find("LoopSound(Clone)");
						if (LoopSoundGO)
						{
							Object.Destroy(LoopSoundGO);
						}
						GetComponent<MultiPlayer_Opponent>().CreateOpponent2(SkinsInt, TattooInt, ClothInt, HairInt, HairColor, GlassesInt, CharacterInt, BallInt, Avatar_URL2, Player2Level, Player2Name, ContryCode);
					}
				}
				// The steps are checked from highest to lowest so that each tick does only one
				// step: at 0 a tick sends the name and moves to 1, and the URL waits for the next
				// tick. Checked from lowest to highest, one tick would send all three messages.
				if (SendNotToMuch == 2)
				{
					SendNotToMuch++;
					SendingC++;
					SendingText.text = "Sending: " + SendingC.ToString(string.Empty);
					SendContryCode();
				}
				if (SendNotToMuch == 1)
				{
					SendNotToMuch++;
					SendingC++;
					SendingText.text = "Sending: " + SendingC.ToString(string.Empty);
					SendUrlSecond();
				}
				// First connected tick: the name is sent, the back button is hidden, the found
				// sound and text play, and the search-more prompt and its timer are cleared.
				if (SendNotToMuch == 0)
				{
					SendNotToMuch++;
					SendingC++;
					SendingText.text = "Sending: " + SendingC.ToString(string.Empty);
					SendNameFirst();
					BackBtnGO.SetActive(false);
					FindSoundGO.GetComponent<PlaySingleSound>().PlaySound();
					FaundTextGO.SetActive(true);
					ShowAskSearhMore.SetActive(false);
					StartTimer = 0f;
				}
				// When both the opponent's flag in the controller and the local RematchInt are 1,
				// StartRematch is called; this repeats on each tick while both stay 1.
				if (MultiplayerController.Instance.RematchInt == 1 && RematchInt == 1)
				{
					GetComponent<MultiPlayer_Start>().StartRematch();
				}
				// The label shows how many handshake messages the controller has counted from the
				// opponent, with the value received at each step.
				if (MultiplayerController.Instance.RecieveCounter == 1)
				{
					RecievingText.text = "Recieving Name" + MultiplayerController.Instance.Player2Name;
				}
				if (MultiplayerController.Instance.RecieveCounter == 2)
				{
					RecievingText.text = "Recieving URL" + MultiplayerController.Instance.Avatar_URL2;
				}
				if (MultiplayerController.Instance.RecieveCounter == 3)
				{
					RecievingText.text = "Country Code" + MultiplayerController.Instance.ContryCode;
				}
				if (MultiplayerController.Instance.RecieveCounter == 4)
				{
					RecievingText.text = "START GAME";
				}
				if (MultiplayerController.Instance.RecieveCounter == 4)
				{
					RecievingText.text = "SENDING GAME INFOS";
				}
			}
		}
	}
}
