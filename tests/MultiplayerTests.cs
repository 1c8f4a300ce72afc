/*
 * Runs the multiplayer flow through the test host and the Play Games client. BuildMatch links a
 * free-kick scene with the matchmaker, opponent, start, win-board and swipe-menu scripts on shared
 * objects. Each test then advances frames or seconds with Host and checks prefs, object activity,
 * texts and the room's sent messages. Opponent traffic is injected with room.Deliver and outgoing
 * packets are read from room.sentMessages, so the order of deliveries and time steps decides what
 * each assertion sees. The last test checks PacketWriter's byte framing on its own.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MultiplayerTests : SceneTest
{
    /// <summary>
    /// Holds what BuildMatch wires together so a test can drive and inspect it directly; Mp carries
    /// the matchmaker, opponent, start and mode scripts at once.
    /// </summary>
    class Match
    {
        public Scenes.FreeKick Game;
        public GameObject Mp;
        public Matchmaker Maker;
        public MultiPlayer_Opponent Opponent;
        public MultiPlayer_Start Starter;
        public MultiPlayer_winBoard Board;
        public SwipeUI Swipe;
        public GameObject Searching;
    }

    static GameObject WithSound(GameObject o)
    {
        o.AddComponent<AudioSource>();
        o.AddComponent<PlaySingleSound>();
        return o;
    }

    static Renderer Mesh(string name) { return Fill.Mesh(name).GetComponent<Renderer>(); }

    /// <summary>
    /// Mp and the swipe-menu object are created inactive and only activated at the end, after every
    /// field their scripts use is linked.
    /// </summary>
    static Match BuildMatch()
    {
        Match m = new Match();
        m.Game = Scenes.BuildFreeKick();
        StartMultiPlayerGame intro = m.Game.Logic.AddComponent<StartMultiPlayerGame>();
        intro.MatchSoundsGO = new[] { Scenes.Make("MatchSound", null, false) };
        intro.IngameBorderGO = Scenes.Make("IngameBorder", null, false);
        intro.StartAnimator = Scenes.Make("Intro").AddComponent<Animator>();
        // Flag sprites go under Flags/ so Resources.Load finds them; DE is the sprite the
        // quick-match test expects on the rival's flag image.
        Resources.Register("Flags/XX", new Sprite());
        Resources.Register("Flags/DE", new Sprite());

        m.Mp = new GameObject("MultiPlayer");
        m.Mp.SetActive(false);
        WithSound(m.Mp);
        m.Searching = Scenes.Make("SearchingScreen", null, false);
        m.Mp.AddComponent<ShowGameObject>().ShowGO = m.Searching;
        MainGui gui = m.Mp.AddComponent<MainGui>();
        gui.LoadLeveGO = Scenes.Make("Loader");
        gui.LoadLeveGO.AddComponent<LoadLevel>();
        gui.LoginBtnGO = Scenes.Make("LoginBtn");
        gui.G_Play_Image = Scenes.Make("Avatar").AddComponent<Image>();
        m.Mp.AddComponent<MultiPlayer_Modes>();

        m.Board = Scenes.Make("WinBoard").AddComponent<MultiPlayer_winBoard>();
        m.Board.gameObject.AddComponent<AudioSource>();
        m.Board.MultiPlayerGO = m.Mp;
        m.Board.CommercialGO = Scenes.Make("Commercials");
        m.Board.CommercialGO.AddComponent<IngameCommercials>();
        // Every public Text field of the win board gets its own text object named after the field,
        // so no label is left null.
        foreach (System.Reflection.FieldInfo f in typeof(MultiPlayer_winBoard).GetFields())
            if (f.FieldType == typeof(Text)) f.SetValue(m.Board, Scenes.MakeText(f.Name));

        m.Opponent = m.Mp.AddComponent<MultiPlayer_Opponent>();
        // Starts disabled; the invitation test expects it enabled once the room connects.
        m.Opponent.enabled = false;
        m.Opponent.AllAvaibleChars = new List<GameObject> { Scenes.Make("Rival0"), Scenes.Make("Rival1") };
        m.Opponent.PlayerMesh = Mesh("RivalMesh").gameObject;
        m.Opponent.PlayerMeshFemale = Mesh("RivalMeshFemale").gameObject;
        m.Opponent.GlasseMesh = Mesh("RivalGlassesMesh").gameObject;
        m.Opponent.GlasseMesh_Female = Mesh("RivalGlassesFemale").gameObject;
        m.Opponent.GlassesGO = Scenes.Make("RivalGlasses");
        // Forty-three slots, indexes 0 to 42; the tests read index 3 and expect HairCounter to
        // reach 28 or more, so both must stay inside this range.
        m.Opponent.HairsList = new GameObject[43];
        for (int i = 0; i < 43; i++) m.Opponent.HairsList[i] = Mesh("Hair" + i).gameObject;
        m.Opponent.Player2BallMaterial = new Material();
        m.Opponent.G_Play_Image_Player2 = Scenes.Make("RivalAvatar").AddComponent<Image>();
        m.Opponent.G_Play_Image_Player4 = Scenes.Make("RivalAvatar2").AddComponent<Image>();
        m.Opponent.Player2FlagImage2 = Scenes.Make("RivalFlag").AddComponent<Image>();
        m.Opponent.Player2ScoreBoardName = Scenes.MakeText("RivalBoardName");
        m.Opponent.Player2NameText = Scenes.MakeText("RivalName");
        m.Opponent.Player2_LevelText2 = Scenes.MakeText("RivalLevel");
        m.Opponent.Player2_Score_Text = Scenes.MakeText("RivalScore");
        m.Opponent.Add_Score_text_player2 = Scenes.MakeText("RivalAdd");
        m.Opponent.Add_Score_text_player2.gameObject.AddComponent<Animator>();
        m.Opponent.Player2_Multiplier_Text = Scenes.MakeText("RivalMultiplier");
        m.Opponent.MultiPlayer_WinBoard_GO = m.Board.gameObject;
        m.Opponent.Player2_Arrows = new[] { Scenes.Make("Arrow0"), Scenes.Make("Arrow1"), Scenes.Make("Arrow2") };

        m.Maker = m.Mp.AddComponent<Matchmaker>();
        // Disabled until a match starts; a quick-match start or a connected invitation room is
        // expected to enable it.
        m.Maker.enabled = false;
        m.Maker.GameLogicGO = m.Game.Logic;
        m.Maker.startMultiplayerGameScript = intro;
        m.Maker.ProgressBar = Scenes.Make("Progress").AddComponent<Image>();
        // The quick-match test expects this bar at the full 400 width once the opponent connects.
        m.Maker.ProgressBar.rectTransform.sizeDelta = new Vector2(400, 20);
        m.Maker.MyFlagGO = Scenes.Make("MyFlag");
        m.Maker.MyFlagGO.AddComponent<CountryDetection1>();
        m.Maker.FindSoundGO = WithSound(Scenes.Make("FindSound"));
        // Sets eleven GameObject fields by name through reflection; the flag passed to Scenes.Make
        // is true only for BackBtnGO and StartScreenGO. A renamed field makes GetField return null
        // and SetValue throw.
        foreach (string name in new[] { "MultiplayerGameModesGO", "StartScreenGO", "StartLoadingScreenGO", "ShowAskSearhMore", "BackBtnGO",
            "ShowDiscoonectBorderGO", "Player1GoldCoinsGO", "Player2GoldCoinsGO", "BigGOldGO", "DisconnectOppponent", "FaundTextGO" })
            typeof(Matchmaker).GetField(name).SetValue(m.Maker, Scenes.Make(name, null, name == "BackBtnGO" || name == "StartScreenGO"));
        m.Maker.Player2ScoreBoardText = Scenes.MakeText("P2Board");
        m.Maker.SendingText = Scenes.MakeText("Sending");
        m.Maker.RecievingText = Scenes.MakeText("Recieving");

        m.Starter = m.Mp.AddComponent<MultiPlayer_Start>();
        m.Starter.NotEnoughGOldGO = Scenes.Make("NotEnoughGold", null, false);
        m.Starter.WinboardGO = m.Board.gameObject;
        m.Starter.IngameBorderGO = intro.IngameBorderGO;
        m.Starter.MainScriptsGO = m.Game.Logic;

        GameObject ui = new GameObject("SwipeUI");
        ui.SetActive(false);
        m.Swipe = WithSound(ui).AddComponent<SwipeUI>();
        m.Swipe.gameObject.AddComponent<ShowGameObject>().ShowGO = m.Searching;
        m.Swipe.UIAnim = Scenes.Make("SwipeAnim").AddComponent<Animator>();
        m.Swipe.MultiPlayerGO = m.Mp;
        m.Swipe.SoundGO = WithSound(Scenes.Make("UISound"));
        m.Swipe.SwipeBorderGO = Scenes.Make("SwipeBorder");
        m.Swipe.SearchingBorder = Scenes.Make("SearchingBorder", null, false);
        m.Swipe.RelogGO = Scenes.Make("Relog", null, false);
        m.Swipe.NotEnoughGoldGO = Scenes.Make("SwipeNotEnoughGold", null, false);
        m.Swipe.WallsGO = new[] { Mesh("Wall").gameObject };
        m.Swipe.WallsGO[0].AddComponent<MeshRenderer>().materials = new[] { new Material() };
        m.Swipe.GroundGO = Scenes.Make("Ground");
        m.Swipe.GroundGO.AddComponent<MeshRenderer>().materials = new[] { new Material() };
        m.Swipe.SunGO = Scenes.Make("Sun");
        m.Swipe.SnowGO = Scenes.Make("Snow");
        m.Swipe.RainGO = Scenes.Make("Rain");
        m.Swipe.startscript = m.Game.Score;
        m.Maker.swipeScript = m.Swipe;
        m.Mp.SetActive(true);
        ui.SetActive(true);
        return m;
    }

    /// <summary>
    /// A 16-byte opponent state message: only indexes 8, 11 and 14 vary, taken from the arguments
    /// and cast to byte; every other byte is fixed.
    /// </summary>
    static byte[] State(int target123, int multiplier, int rematch)
    {
        return new byte[] { 0, 2, 1, 3, 14, 5, 1, 2, (byte)target123, 4, 3, (byte)multiplier, 2, 7, (byte)rematch, 1 };
    }

    [Fact]
    public void SwipesStepTheFeeAndTheArenaAndAMatchNeedsGoldAndSignIn()
    {
        // 100 gold fails the 250 fee but covers the 50 fee, so the second StartMultiPlayer call
        // passes the gold check and stops at sign-in, which nothing here performs.
        ObscuredPrefs.SetInt("Gold", 100);
        Match m = BuildMatch();
        Host.Frame();
        MultiPlayer_Modes modes = m.Mp.GetComponent<MultiPlayer_Modes>();
        Assert.Equal(5, ObscuredPrefs.GetInt("EntyFee"));
        // A touch from x 900 to x 300 at nearly the same height, over three frames, is a 600-pixel
        // leftward swipe; one such swipe moves the fee from 5 to 25 and the animator to Swipe1_2.
        Input.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(900, 900) });
        Host.Frame();
        Input.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(300, 910) });
        Host.Frame();
        Input.SetTouches(new Touch { phase = TouchPhase.Ended, position = new Vector2(300, 910) });
        Host.Frame();
        Assert.Equal(25, modes.EntyFeeInt);
        Assert.Equal("Swipe1_2", m.Swipe.UIAnim.currentState);

        m.Swipe.StartMultiPlayer(250);
        Assert.True(m.Swipe.NotEnoughGoldGO.activeSelf);
        Assert.False(m.Searching.activeSelf);
        m.Swipe.StartMultiPlayer(50);
        Assert.True(m.Swipe.RelogGO.activeSelf);
        Assert.Equal(25, ObscuredPrefs.GetInt("EntyFee"));
        Assert.Equal(0, ObscuredPrefs.GetInt("TotalDifficulty"));

        // A friend match stores its own fee of 10 whatever was swiped, shows snow instead of sun,
        // opens the searching screen, hides the swipe menu and sets TotalDifficulty to 1.
        m.Swipe.Start_VS_Friend();
        Assert.Equal(10, ObscuredPrefs.GetInt("EntyFee"));
        Assert.True(m.Swipe.SnowGO.activeSelf && !m.Swipe.SunGO.activeSelf);
        Assert.True(m.Searching.activeSelf);
        Assert.False(m.Swipe.gameObject.activeSelf);
        Assert.Equal(1, ObscuredPrefs.GetInt("TotalDifficulty"));
    }

    [Fact]
    public void QuickMatchHandshakesPlaysTheOpponentsScoreRematchesAndExits()
    {
        // With network reachable, StartMultiPlayer is expected to enter a room instead of showing
        // the relog prompt; 500 gold covers the two fees taken later.
        ObscuredPrefs.SetInt("Gold", 500);
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Match m = BuildMatch();
        Host.Frame();
        m.Swipe.StartMultiPlayer(125);
        Assert.True(m.Searching.activeSelf && m.Maker.enabled);
        RealTimeMultiplayerClient room = PlayGamesPlatform.Instance.RealTime;
        Assert.True(room.inRoom);
        Host.Frame();
        room.ConnectOpponent();
        Assert.Equal(400f, m.Maker.ProgressBar.rectTransform.sizeDelta.x, 2);

        // After 1.8 s the first sent message is the UTF-8 text Player and the found text replaces
        // the back button; 3.6 s later the avatar URL and the country code follow, three messages
        // in all.
        Host.RunSeconds(1.8f);
        Assert.Equal("Player", Encoding.UTF8.GetString(room.sentMessages[0]));
        Assert.True(m.Maker.FaundTextGO.activeSelf && !m.Maker.BackBtnGO.activeSelf);
        Host.RunSeconds(3.6f);
        Assert.Equal(PlayGamesPlatform.Instance.GetUserImageUrl(), Encoding.UTF8.GetString(room.sentMessages[1]));
        Assert.Equal(m.Maker.MyFlagGO.GetComponent<CountryDetection1>().countryCode, Encoding.UTF8.GetString(room.sentMessages[2]));
        Assert.Equal(3, room.sentMessages.Count);

        // The rival's name, avatar URL and flag code arrive in that order, each counted by
        // RecieveCounter; the state message after them makes the client answer with its own
        // 16-byte state within 1.8 s and build the rival.
        room.Deliver(Encoding.UTF8.GetBytes("Rival"));
        room.Deliver(Encoding.UTF8.GetBytes("https://play.invalid/rival.png"));
        room.Deliver(Encoding.UTF8.GetBytes("DE"));
        Assert.Equal(3, MultiplayerController.Instance.RecieveCounter);
        room.Deliver(State(0, 1, 0));
        Host.RunSeconds(1.8f);
        Assert.Equal(16, room.sentMessages[3].Length);
        Assert.True(m.Maker.StartGameOnce2);
        Assert.Equal("Rival", m.Opponent.Player2NameText.text);
        Assert.Equal("7", m.Opponent.Player2_LevelText2.text);
        Assert.Same(Resources.Load("Flags/DE"), m.Opponent.Player2FlagImage2.sprite);
        Assert.True(m.Opponent.HairsList[3].activeSelf);
        Assert.True(m.Opponent.GlassesGO.activeSelf);
        Host.RunSeconds(3f);
        Assert.Equal("Rival", m.Maker.Player2ScoreBoardText.text);
        Assert.True(m.Starter.IngameBorderGO.activeSelf);
        Assert.NotNull(m.Opponent.G_Play_Image_Player4.sprite);

        // State(3, 2, 0) is expected to show a rival score of 150 with multiplier x2 and only the
        // second arrow, and the win board records the same 150.
        room.Deliver(State(3, 2, 0));
        Host.RunSeconds(1.3f);
        Assert.Equal("150", m.Opponent.Player2_Score_Text.text);
        Assert.Equal("x2", m.Opponent.Player2_Multiplier_Text.text);
        Assert.True(m.Opponent.Player2_Arrows[1].activeSelf && !m.Opponent.Player2_Arrows[2].activeSelf);
        Assert.Equal(150, m.Board.TotalScoreInt_Player22);

        // Each wait is capped at 600 frames, first for the shot to start, then for it to end, so a
        // shot that never happens cannot hang the test.
        Scenes.Swipe(new Vector2(540, 200), new Vector2(700, 1100));
        for (int i = 0; i < 600 && !m.Game.Swipe.ShootStartedBool; i++) Host.Frame();
        for (int i = 0; i < 600 && m.Game.Swipe.ShootStartedBool; i++) Host.Frame();
        Host.RunSeconds(1.3f);
        // The range 8..11 takes indexes 8, 9 and 10 of the last message sent after the shot.
        Assert.Equal(new byte[] { 1, 1, 1 }, room.sentMessages[room.sentMessages.Count - 1][8..11]);
        // The fee is read back rather than assumed; each lost match is expected to take one fee,
        // and 25 points against 150 loses this one.
        int fee = ObscuredPrefs.GetInt("EntyFee");
        m.Board.StartWinBoard();
        Host.RunSeconds(1.5f);
        Assert.Equal("25", m.Board.TotalPointsText_Player1.text);
        Assert.Equal("1", m.Board.TotalShotsText_Player1.text);
        Assert.Equal("100", m.Board.PercentageText_Player1.text);
        Assert.Equal(500 - fee, ObscuredPrefs.GetInt("Gold"));

        // A local restart plus a state whose rematch byte is 1 resets RematchInt, the own score
        // and the rival's score text, and hides the board.
        m.Starter.RestartGame();
        room.Deliver(State(3, 2, 1));
        Host.RunSeconds(3.5f);
        Assert.Equal(0, m.Maker.RematchInt);
        Assert.Equal(0, m.Game.Score.NewScoreInt);
        Assert.Equal("0", m.Opponent.Player2_Score_Text.text);
        Assert.False(m.Board.gameObject.activeSelf);
        int sent = room.sentMessages.Count;
        room.Deliver(State(2, 2, 0));
        Host.RunSeconds(1.3f);
        Assert.Equal("100", m.Opponent.Player2_Score_Text.text);
        Assert.True(room.sentMessages.Count > sent);
        // The board is reactivated by hand because the rematch hid it; 0 against 100 is a second
        // loss, so gold ends at 500 minus two fees.
        m.Board.gameObject.SetActive(true);
        m.Board.StartWinBoard();
        Host.RunSeconds(1.5f);
        Assert.Equal("0", m.Board.TotalPointsText_Player1.text);
        Assert.Equal("100", m.Board.TotalPointsText_Player2.text);
        Assert.Equal(500 - 2 * fee, ObscuredPrefs.GetInt("Gold"));

        m.Maker.ExitGame();
        Assert.False(room.inRoom);
        Assert.True(MultiplayerController.Instance.IDisconnectedBool);
        Assert.Equal(-10, MultiplayerController.Instance.SkinsInt);
    }

    [Fact]
    public void AnOpponentOnTheSecondRigWearsItsHairColourOnTheHairShown()
    {
        Match m = BuildMatch();
        // With these arguments the second rig is shown, the chosen hair index is 28 or above, and
        // that hair's first material gets a red channel of 69/255, checked to five decimal places.
        m.Opponent.CreateOpponent2(0, 0, 0, 3, 14, 0, 1, 0, "", 7, "Rival", "DE");
        GameObject shown = m.Opponent.HairsList[m.Opponent.HairCounter];
        Assert.True(m.Opponent.AllAvaibleChars[1].activeSelf && m.Opponent.HairCounter >= 28);
        Assert.Equal(69f / 255, shown.GetComponent<Renderer>().materials[0].color.r, 5);
    }

    [Fact]
    public void AnOpponentThatSendsNoStateIsLostAfterFifteenSeconds()
    {
        // Authenticating directly signs in without MainGui, and MultiPlayerReset runs before
        // StartQuickmatch starts the search.
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(null);
        Match m = BuildMatch();
        m.Maker.MultiPlayerReset();
        m.Starter.StartQuickmatch();
        Host.Frame();
        PlayGamesPlatform.Instance.RealTime.ConnectOpponent();
        // No state arrives after the opponent connects: at 14 s the disconnect panel is still
        // hidden, by 17 s it shows and ConnectedBool is off.
        Host.RunSeconds(14f);
        Assert.False(m.Maker.DisconnectOppponent.activeSelf);
        Host.RunSeconds(3f);
        Assert.True(m.Maker.DisconnectOppponent.activeSelf);
        Assert.False(MultiplayerController.Instance.ConnectedBool);

        m.Maker.OpponendNotFound();
        Assert.True(m.Maker.MultiplayerGameModesGO.activeSelf);
        Assert.False(PlayGamesPlatform.Instance.RealTime.inRoom);
    }

    [Fact]
    public void AFriendsInvitationOpensTheFriendMatchOnceTheRoomConnects()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate(null);
        Match m = BuildMatch();
        Host.Frame();
        // Without a pending invitation StartInbox joins no room; once the client holds one, the
        // same call joins it.
        m.Maker.StartInbox();
        Assert.False(PlayGamesPlatform.Instance.RealTime.inRoom);
        PlayGamesPlatform.Instance.RealTime.pendingInvitation = new GooglePlayGames.BasicApi.Multiplayer.Invitation { InvitationId = "inv-1" };
        m.Maker.StartInbox();
        Assert.True(PlayGamesPlatform.Instance.RealTime.inRoom);
        // On connect the searching screen opens, the matchmaker and opponent are enabled, the fee
        // is the friend-match 10 and the swipe menu hides.
        PlayGamesPlatform.Instance.RealTime.ConnectOpponent();
        Assert.True(m.Searching.activeSelf && m.Maker.enabled && m.Opponent.enabled);
        Assert.Equal(10, ObscuredPrefs.GetInt("EntyFee"));
        Assert.False(m.Swipe.gameObject.activeSelf);

        m.Maker.ExitGame();
        m.Maker.ShowInbox();
        Assert.Equal(1, PlayGamesPlatform.Instance.RealTime.inboxShown);
        m.Maker.StartInvitation();
        Assert.True(MultiplayerController.Instance.InvitationMatchBool);
    }

    /// <summary>
    /// Starting from 50 gold: a win at fee 50 ends at 150, a loss at 0, a 200-200 draw at 100, and
    /// a win at fee 10 at 75.
    /// </summary>
    [Theory]
    [InlineData(300, 100, 50, 150)]
    [InlineData(100, 300, 50, 0)]
    [InlineData(200, 200, 50, 100)]
    [InlineData(300, 100, 10, 75)]
    public void TheResultBoardPaysOrTakesTheFee(int mine, int theirs, int fee, int goldAfter)
    {
        ObscuredPrefs.SetInt("Gold", 50);
        ObscuredPrefs.SetInt("CommercialCounter", 1);
        Match m = BuildMatch();
        Host.Frame();
        // Set after the first frame so start-up, which stores its own fee, cannot overwrite it.
        ObscuredPrefs.SetInt("EntyFee", fee);
        m.Game.Score.ScoreInt = mine;
        m.Game.Score.TotalShootsStarted = 20;
        m.Game.Score.TotalShootsHitted = 10;
        m.Board.TotalScoreInt_Player22 = theirs;
        m.Board.StartWinBoard();
        // Experience reaches 300 as soon as StartWinBoard runs, whatever the scores; gold,
        // percentage and win counts are checked after 1.5 s.
        Assert.Equal(300, ObscuredPrefs.GetInt("Experience"));
        Host.RunSeconds(1.5f);
        Assert.Equal("50", m.Board.PercentageText_Player1.text);
        Assert.Equal(goldAfter, ObscuredPrefs.GetInt("Gold"));
        Assert.Equal(mine > theirs ? 1 : 0, ObscuredPrefs.GetInt("MultiPlayerWins"));
        Assert.Equal(mine < theirs ? 1 : 0, ObscuredPrefs.GetInt("Multiplayerlooses"));
        Assert.Equal(1, IngameCommercials.FullScreenInterstitial.ShownCount);
        Assert.False(m.Maker.enabled);
    }

    /// <summary>
    /// Each message is one id byte, a 4-byte little-endian body length, then the body.
    /// </summary>
    [Fact]
    public void PacketWriterFramesIdLittleEndianLengthAndBody()
    {
        PacketWriter writer = new PacketWriter();
        MemoryStream output = new MemoryStream();
        writer.BeginMessage((RemoteMessage)7);
        writer.Write(new byte[300]);
        writer.EndMessage(output);
        writer.BeginMessage((RemoteMessage)8);
        writer.Write("hé");
        writer.Write(-2);
        writer.EndMessage(output);
        byte[] bytes = output.ToArray();
        // 300 is 0x012C, so the length bytes are 2C 01 00 00; the first message takes 1 + 4 + 300
        // = 305 bytes, and the second id is the first 8 found after the zero body.
        Assert.Equal(new byte[] { 7, 0x2C, 0x01, 0, 0 }, bytes[0..5]);
        Assert.Equal(305, System.Array.IndexOf(bytes, (byte)8, 300));
        // The second body is 11 bytes: the string as a 4-byte length 3 plus its UTF-8 bytes, h and
        // the two bytes of é, then -2 as FE FF FF FF.
        Assert.Equal(new byte[] { 8, 11, 0, 0, 0, 3, 0, 0, 0, (byte)'h', 0xC3, 0xA9, 0xFE, 0xFF, 0xFF, 0xFF }, bytes[305..]);
    }
}
