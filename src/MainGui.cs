/*
 * Connects the menu to Google Play Games: when the device has network it activates the platform,
 * then tries to sign the local user in during the first 1.5 seconds of Update, and shows the
 * player's picture in a UI Image. Each sign-in result is copied into LoggedIN, the login button's
 * visibility and the Connected_Bool flag of the LoadLevel component on LoadLeveGO. The achievement
 * and leaderboard handlers read progress counters from ObscuredPrefs, report them through the
 * Social API, then open the platform's own screens. The field once is shared by the sign-in paths
 * and the avatar coroutine: after it becomes true, no further avatar download runs. The URL saved
 * under "MyUrl" lets Awake start the download on later launches.
 */
using GooglePlayGames;
using System.Collections;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class MainGui : MonoBehaviour
{
	private const float FontSizeMult = 0.05f;

	public bool MultiPlayer_Scene;

	public Image G_Play_Image;

	public GameObject LoginBtnGO;

	public GameObject LoadLeveGO;

	/// <summary>
	/// Set on the first signed-in call to CheckAllAchievments, so the threshold checks and reports
	/// run at most once per instance of this component.
	/// </summary>
	private bool checkOnce;

    private bool UpdatePicOnce;

    /// <summary>
    /// True after an avatar has been applied or TryLogin succeeded; Update and
    /// Get_Other_Player_Image skip downloading while it is true, and TryLogin's failure path resets
    /// it.
    /// </summary>
    private bool once;

    private string Avatar_URL;

    public Text InfoText1;

	public Text InfoText2;

	public Text InfoText3;

	/// <summary>
	/// Seconds counted by Update only while the network is reachable; sign-in is attempted only
	/// while it stays below 1.5.
	/// </summary>
	private float TimerF;

    private Texture2D MyAvatar;

    /// <summary>
    /// Gate for achievement reporting and for both platform screens; set from every sign-in
    /// callback.
    /// </summary>
    public bool LoggedIN;

	private bool ShowLeaderBordBool;


	private void Awake()
	{
        // With no network, Awake does nothing: the platform is not activated and no saved avatar
        // is loaded.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
        }
        else
        {
            PlayGamesPlatform.DebugLogEnabled = true;
            PlayGamesPlatform.Activate();
            // The URL saved by the coroutine on an earlier run lets the last known picture be
            // fetched without waiting for sign-in.
            string savedUrl = ObscuredPrefs.GetString("MyUrl");
            if (savedUrl != string.Empty && savedUrl != null)
            {
                StartCoroutine(Get_Other_Player_Image(savedUrl));
            }
        }
    }

	/// <summary>
	/// Compares stored progress with fixed thresholds and reports each achievement whose local flag
	/// is still 0 as 100 percent complete. Reports are asynchronous: the local "ACHIEVEMENT_ID_xx"
	/// flag and the "AllAchievements" counter change only in a success callback, so a failed report
	/// leaves the flag at 0 and a later instance of this component can report it again.
	/// </summary>
	private void CheckAllAchievments()
	{
		if (LoggedIN && !checkOnce)
		{
			checkOnce = true;
			InfoText3.text = "Show Archievements";
			int timeAttackHighscore = ObscuredPrefs.GetInt("HighscoreTimeAttack");
			// Example: a time-attack highscore of 120000 passes the 50000 and 100000 thresholds
			// but not 200000, so at most two of these three reports are sent.
			if (timeAttackHighscore >= 50000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_01") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_01", 100.0, delegate (bool success)
				{
					if (success)
					{
						// Marking the flag first means later passes skip this achievement; the
						// counter is then raised by reading, adding one and writing back.
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_01", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (timeAttackHighscore >= 100000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_02") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_02", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_02", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (timeAttackHighscore >= 200000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_03") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_03", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_03", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			int targetScoreStage = ObscuredPrefs.GetInt("TargetScoreStage");
			// Stage thresholds are 50 and 75 on the stored target-score stage.
			if (targetScoreStage >= 50 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_04") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_04", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_04", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (targetScoreStage >= 75 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_05") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_05", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_05", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			int finishedTargetMode = ObscuredPrefs.GetInt("FinishedTargetMode");
			// Needs the stored value to be exactly 1; any other value skips this report.
			if (finishedTargetMode == 1 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_06") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_06", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_06", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			int arcadeHighscore = ObscuredPrefs.GetInt("HighscoreArcade");
			if (arcadeHighscore >= 50000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_07") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_07", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_07", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (arcadeHighscore >= 100000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_08") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_08", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_08", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (arcadeHighscore >= 200000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_09") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_09", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_09", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			int expertHighscore = ObscuredPrefs.GetInt("HighscoreExpert");
			if (expertHighscore >= 10000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_10") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_10", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (expertHighscore >= 25000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_11") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_11", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (expertHighscore >= 50000 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_12") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_12", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_12", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			int multiPlayerWins = ObscuredPrefs.GetInt("MultiPlayerWins");
			// Win thresholds are 5, 25, 100 and 500; 30 wins, for example, qualify for the first
			// two only.
			if (multiPlayerWins >= 5 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_13") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_13", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_13", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (multiPlayerWins >= 25 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_14") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_14", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_14", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (multiPlayerWins >= 100 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_15") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_15", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_15", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}
			if (multiPlayerWins >= 500 && ObscuredPrefs.GetInt("ACHIEVEMENT_ID_16") == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_16", 100.0, delegate (bool success)
				{
					if (success)
					{
						ObscuredPrefs.SetInt("ACHIEVEMENT_ID_16", 1);
						int allAchievements = ObscuredPrefs.GetInt("AllAchievements");
						allAchievements++;
						ObscuredPrefs.SetInt("AllAchievements", allAchievements);
					}
				});
			}

            // Sixteen matches the sixteen achievements above. The counter is read when this line
            // runs, so increments from the callbacks above count only if those callbacks have
            // already run; there is no local flag check, so the report repeats on any pass where
            // the count is reached.
            if (ObscuredPrefs.GetInt("AllAchievements") >= 16)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_ALL", 100.0, delegate (bool success)
                {
                    if (success)
                    {
                        ObscuredPrefs.SetInt("ACHIEVEMENT_ID_ALL", 1);
                    }
                });
            }
        }
	}

	/// <summary>
	/// Signs in through Social.localUser; on success shows the profile picture when available and
	/// sets once so no avatar download replaces it, and on failure activates the platform again,
	/// shows the login button and hides the picture.
	/// </summary>
	private void TryLogin()
	{
        Social.localUser.Authenticate(delegate (bool success) {
            if (success)
            {
                Texture2D image = Social.localUser.image;
                // The sprite covers the whole texture with a centred pivot. The picture may not
                // have loaded yet; then the image is left as it is.
                if (image != null)
                {
                    G_Play_Image.sprite = Sprite.Create(image, new Rect(0f, 0f, image.width, image.height), new Vector2(0.5f, 0.5f));
                    G_Play_Image.gameObject.SetActive(true);
                    G_Play_Image.color = Color.white;
                }
                LoggedIN = true;
                once = true;
                LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = true;
                Authenticate();
            }
            else
            {
                PlayGamesPlatform.Activate();
                LoginBtnGO.SetActive(true);
                LoggedIN = false;
                once = false;
                LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = false;
                // Alpha 0 hides the picture while its GameObject stays active.
                G_Play_Image.color = new Color(1f, 1f, 1f, 0f);
            }
        });
    }

	public void SignOut()
	{
		PlayGamesPlatform.Instance.SignOut();
	}

	/// <summary>
	/// Only activates the platform; it does not authenticate.
	/// </summary>
	public void SignInt()
	{
        PlayGamesPlatform.Activate();
    }

    /// <summary>
    /// Within the 1.5-second window, every frame where the user is not yet authenticated issues an
    /// Authenticate request; once authenticated, each frame in the window syncs the signed-in
    /// state. After the window Update does nothing.
    /// </summary>
    private void Update()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
        }
        else
        {
            // Example: at 60 frames per second about 90 frames fall inside the window.
            TimerF += Time.deltaTime;
            if (TimerF < 1.5f)
            {
                if (!PlayGamesPlatform.Instance.localUser.authenticated)
                {
                    PlayGamesPlatform.Instance.localUser.Authenticate(delegate (bool success)
                    {
                        if (success)
                        {
                            // The picture is fetched only if no avatar has been applied yet; an
                            // empty or null URL starts nothing.
                            if (!once)
                            {
                                string userImageUrl = PlayGamesPlatform.Instance.GetUserImageUrl();
                                if (userImageUrl != string.Empty && userImageUrl != null)
                                {
                                    StartCoroutine(Get_Other_Player_Image(userImageUrl));
                                }
                            }
                            LoggedIN = true;
                            LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = true;
                            LoginBtnGO.SetActive(false);
                        }
                        else
                        {
                            LoggedIN = false;
                            LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = false;
                            LoginBtnGO.SetActive(true);
                        }
                    });
                }
                else
                {
                    LoggedIN = true;
                    LoginBtnGO.SetActive(false);
                    LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = true;
                    if (!once)
                    {
                        string userImageUrl = PlayGamesPlatform.Instance.GetUserImageUrl();
                        if (userImageUrl != string.Empty && userImageUrl != null)
                        {
                            StartCoroutine(Get_Other_Player_Image(userImageUrl));
                        }
                    }
                }
            }
        }
    }

	/// <summary>
	/// Downloads the image at the given URL with WWW, makes a full-size sprite with a centred
	/// pivot, shows it, saves the URL under "MyUrl" for Awake on later launches and sets once. If
	/// once is already true on entry nothing happens; otherwise the body sets once unconditionally,
	/// so the loop ends after one download. The parameter hides the field of the same name.
	/// </summary>
	private IEnumerator Get_Other_Player_Image(string Avatar_URL)
	{
		if (!once)
		{
			while (!once)
			{
				if (!once)
				{
					WWW www = new WWW(Avatar_URL);
					yield return www;
					// The texture is taken before Dispose so the sprite below can be built from
					// it.
					MyAvatar = www.texture;
					www.Dispose();
					G_Play_Image.sprite = Sprite.Create(MyAvatar, new Rect(0f, 0f, MyAvatar.width, MyAvatar.height), new Vector2(0.5f, 0.5f));
					G_Play_Image.gameObject.SetActive(true);
					G_Play_Image.color = Color.white;
					ObscuredPrefs.SetString("MyUrl", Avatar_URL);
					once = true;
				}
			}
		}
	}

	/// <summary>
	/// Runs the achievement check before opening the achievements screen, so this pass's reports
	/// are sent first; when not signed in, neither the check nor the screen happens.
	/// </summary>
	public void ShowAchivements()
	{
		CheckAllAchievments();

		if (LoggedIN)
		{
			Social.ShowAchievementsUI();
		}
	}

	/// <summary>
	/// Pushes the stored scores to six leaderboards, ignoring each report's result, then opens the
	/// leaderboard screen; nothing happens when not signed in.
	/// </summary>
	public void ShowLeaderBoard()
	{
        if (LoggedIN)
        {
            int timeAttackScore = ObscuredPrefs.GetInt("HighscoreTimeAttack");
            Social.ReportScore(timeAttackScore, "LEADERBOARD_ID_TIME_ATTACK", delegate (bool success)
            {
            });
            int targetModeScore = ObscuredPrefs.GetInt("HighscoreTargetMode");
            Social.ReportScore(targetModeScore, "LEADERBOARD_ID_TARGET_MODE", delegate (bool success)
            {
            });
            int arcadeScore = ObscuredPrefs.GetInt("HighscoreArcade");
            Social.ReportScore(arcadeScore, "LEADERBOARD_ID_ARCADE", delegate (bool success)
            {
            });
            int expertScore = ObscuredPrefs.GetInt("HighscoreExpert");
            Social.ReportScore(expertScore, "LEADERBOARD_ID_EXPERT", delegate (bool success)
            {
            });

            // Worth 100 per win minus 50 per loss, floored at 0. Example: 3 wins and 8 losses give
            // 300 - 400 = -100, reported as 0; 10 wins and 4 losses give 800.
            int multiplayerScore = ObscuredPrefs.GetInt("MultiPlayerWins") * 100 - ObscuredPrefs.GetInt("Multiplayerlooses") * 50;
            if (multiplayerScore < 0)
            {
                multiplayerScore = 0;
            }
            Social.ReportScore(multiplayerScore, "LEADERBOARD_ID_MULTIPLAYER", delegate (bool success)
            {
            });

            int multiplayerWins = ObscuredPrefs.GetInt("MultiPlayerWins");
            Social.ReportScore(multiplayerWins, "LEADERBOARD_ID_MULTIPLAYER_WINS", delegate (bool success)
            {
            });
            if (LoggedIN)
            {
                Social.ShowLeaderboardUI();
            }
        }
    }

	public void Authenticate()
	{
    }

	/// <summary>
	/// Activates the platform and signs in only if not already authenticated. Success matches
	/// TryLogin's success path but leaves once and the login button unchanged; failure clears
	/// Connected_Bool and hides the picture without showing the login button or clearing LoggedIN.
	/// </summary>
	public void Login2()
	{
        PlayGamesPlatform.Activate();
        if (!PlayGamesPlatform.Instance.IsAuthenticated())
        {
            Social.localUser.Authenticate(delegate (bool success) {
                if (success)
                {
                    Texture2D image = Social.localUser.image;
                    if (image != null)
                    {
                        G_Play_Image.sprite = Sprite.Create(image, new Rect(0f, 0f, image.width, image.height), new Vector2(0.5f, 0.5f));
                        G_Play_Image.gameObject.SetActive(true);
                        G_Play_Image.color = Color.white;
                    }
                    Authenticate();
                    LoggedIN = true;
                    LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = true;
                }
                else
                {
                    LoadLeveGO.GetComponent<LoadLevel>().Connected_Bool = false;
                    G_Play_Image.color = new Color(1f, 1f, 1f, 0f);
                }
            });
        }
    }
}
