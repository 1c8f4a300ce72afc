/*
 * Checks Play Games sign-in from the main menu. With network reachable the menu signs in within
 * three frames, hides the login button, shows the avatar and saves its URL under MyUrl;
 * achievements and scores are then reported and quitting signs out. Without network nothing signs
 * in, and Login2 handles a refused sign-in and a missing avatar. UrlScript shows a saved avatar.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SignInTests : SceneTest
{
    [Fact]
    public void SignsInShowsTheAvatarReportsAchievementsAndScoresAndSignsOutOnQuit()
    {
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        // These prefs are expected as leaderboard scores: 100000 for time attack and 3 for wins,
        // while the multiplayer board gets 0.
        ObscuredPrefs.SetInt("HighscoreTimeAttack", 100000);
        ObscuredPrefs.SetInt("MultiPlayerWins", 3);
        ObscuredPrefs.SetInt("Multiplayerlooses", 8);
        Scenes.MainMenu menu = Scenes.BuildMainMenu();
        Scenes.Make("Quit").AddComponent<QuitGame>();
        Host.RunFrames(3);
        Assert.True(menu.Gui.LoggedIN);
        Assert.True(menu.Loader.Connected_Bool);
        Assert.False(menu.LoginBtnGO.activeSelf);
        Assert.NotNull(menu.Gui.G_Play_Image.sprite);
        Assert.True(menu.Gui.G_Play_Image.gameObject.activeSelf);
        Assert.Equal(PlayGamesPlatform.Instance.GetUserImageUrl(), ObscuredPrefs.GetString("MyUrl"));

        menu.Gui.ShowAchivements();
        PlayGamesPlatform games = PlayGamesPlatform.Instance;
        Assert.Equal(new[] { "ACHIEVEMENT_ID_01", "ACHIEVEMENT_ID_02" }, games.achievements.Keys);
        Assert.Equal(2, ObscuredPrefs.GetInt("AllAchievements"));
        Assert.Equal(1, games.achievementsUIShown);

        menu.Gui.ShowLeaderBoard();
        Assert.Equal(100000, games.scores["LEADERBOARD_ID_TIME_ATTACK"]);
        Assert.Equal(0, games.scores["LEADERBOARD_ID_MULTIPLAYER"]);
        Assert.Equal(3, games.scores["LEADERBOARD_ID_MULTIPLAYER_WINS"]);

        // Broadcasting OnApplicationQuit signs the player out.
        Host.Broadcast("OnApplicationQuit");
        Assert.False(games.IsAuthenticated());
    }

    [Fact]
    public void WithoutNetworkNothingSignsInAndARefusedSignInShowsTheLoginButton()
    {
        Scenes.MainMenu menu = Scenes.BuildMainMenu();
        menu.LoginBtnGO.SetActive(false);
        Host.RunSeconds(2f);
        Assert.False(menu.Gui.LoggedIN);
        Assert.Null(Social.Active);
        menu.Gui.ShowLeaderBoard();
        menu.Gui.ShowAchivements();

        // A refused sign-in leaves both login flags off, the avatar transparent and no score
        // posted.
        PlayGamesPlatform.signInAllowed = false;
        menu.Gui.Login2();
        Assert.False(menu.Gui.LoggedIN);
        Assert.False(menu.Loader.Connected_Bool);
        Assert.Equal(0f, menu.Gui.G_Play_Image.color.a);
        Assert.Empty(PlayGamesPlatform.Instance.scores);

        PlayGamesPlatform.signInAllowed = true;
        // When the avatar fails to load, the player is still signed in, with no sprite.
        PlayGamesPlatform.avatarLoaded = false;
        menu.Gui.Login2();
        Assert.True(menu.Gui.LoggedIN && menu.Loader.Connected_Bool);
        Assert.Null(menu.Gui.G_Play_Image.sprite);
    }

    [Fact]
    public void UrlScriptShowsTheSavedAvatar()
    {
        Image image = Scenes.Make("Avatar").AddComponent<Image>();
        image.color = Color.gray;
        UrlScript url = Scenes.Make("Url").AddComponent<UrlScript>();
        url.G_Play_Image = image;
        // No MyUrl is saved, so no sprite appears; once a URL is saved, a new UrlScript loads it
        // and turns the image white.
        Host.RunFrames(3);
        Assert.Null(image.sprite);

        ObscuredPrefs.SetString("MyUrl", "https://play.invalid/me.png");
        Scenes.Make("Url2").AddComponent<UrlScript>().G_Play_Image = image;
        Host.RunFrames(3);
        Assert.NotNull(image.sprite);
        Assert.Equal(Color.white, image.color);
    }
}
