// Stand-in for Google Play Games, a sign-in service and game server that can't be reached here.
// Activate makes the platform Social.Active; Authenticate signs in a local player (unless the host
// sets signInAllowed false); achievements and scores are recorded and reported done while signed
// in. Real-time rooms: the game's messages are recorded in sentMessages, the host delivers the
// opponent with ConnectOpponent and its messages with Deliver, and leaving the room tells the
// listener. The plug-in types that the game's own plug-in files name exist here and hold nothing.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesLocalUser : ILocalUser
    {
        internal bool signedIn;
        public string userName { get { return signedIn ? PlayGamesPlatform.playerName : ""; } }
        public string id { get { return signedIn ? "local-player" : ""; } }
        public Texture2D image { get { return signedIn && PlayGamesPlatform.avatarLoaded ? new Texture2D(96, 96) : null; } }
        public bool authenticated { get { return signedIn; } }
        public void Authenticate(Action<bool> callback)
        {
            signedIn = PlayGamesPlatform.signInAllowed;
            if (callback != null) callback(signedIn);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        /// <summary>Set by the host: whether a sign-in succeeds, whether the player's picture has
        /// loaded by then, and the name of the local player.</summary>
        public static bool signInAllowed = true, avatarLoaded = true;
        public static string playerName = "Player";
        static PlayGamesPlatform instance;
        public static PlayGamesPlatform Instance { get { return instance ?? (instance = new PlayGamesPlatform()); } }

        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        /// <summary>The achievements and leaderboard scores reported while signed in.</summary>
        public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public int achievementsUIShown, leaderboardUIShown;
        public readonly RealTimeMultiplayerClient RealTime = new RealTimeMultiplayerClient();

        public static PlayGamesPlatform Activate() { Social.Active = Instance; return Instance; }
        /// <summary>Forgets the platform, for a fresh start.</summary>
        public static void Reset() { instance = null; signInAllowed = avatarLoaded = true; playerName = "Player"; Social.Active = null; }

        public ILocalUser localUser { get { return user; } }
        public bool IsAuthenticated() { return user.signedIn; }
        public void SignOut() { user.signedIn = false; }
        public string GetUserImageUrl() { return user.signedIn ? "https://play.invalid/avatar/local-player.png" : null; }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.signedIn) achievements[achievementID] = progress;
            if (callback != null) callback(user.signedIn);
        }
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.signedIn) scores[board] = score;
            if (callback != null) callback(user.signedIn);
        }
        public void ShowAchievementsUI() { if (user.signedIn) achievementsUIShown++; }
        public void ShowLeaderboardUI() { if (user.signedIn) leaderboardUIShown++; }
    }

    /// <summary>One room at a time, with one opponent that the host plays.</summary>
    public class RealTimeMultiplayerClient
    {
        public RealTimeMultiplayerListener listener;
        public readonly List<byte[]> sentMessages = new List<byte[]>();
        public bool inRoom;
        public int inboxShown;
        /// <summary>An invitation the host hands in; GetInvitation gives it once.</summary>
        public Invitation pendingInvitation;

        public void CreateQuickGame(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener roomListener) { Join(roomListener); }
        public void CreateWithInvitationScreen(uint minOpponents, uint maxOpponents, uint variant, RealTimeMultiplayerListener roomListener) { Join(roomListener); }
        public void AcceptFromInbox(RealTimeMultiplayerListener roomListener) { inboxShown++; Join(roomListener); }
        public void AcceptInvitation(string invitationId, RealTimeMultiplayerListener roomListener) { Join(roomListener); }
        public Invitation GetInvitation() { Invitation i = pendingInvitation; pendingInvitation = null; return i; }

        void Join(RealTimeMultiplayerListener roomListener)
        {
            listener = roomListener;
            inRoom = true;
        }

        public void SendMessageToAll(bool reliable, byte[] data) { if (inRoom) sentMessages.Add((byte[])data.Clone()); }

        public void LeaveRoom()
        {
            if (!inRoom) return;
            inRoom = false;
            listener.OnLeftRoom();
        }

        /// <summary>The host: an opponent joins the room.</summary>
        public void ConnectOpponent() { listener.OnRoomSetupProgress(100f); listener.OnRoomConnected(true); }
        /// <summary>The host: the opponent sends a message.</summary>
        public void Deliver(byte[] data) { if (inRoom) listener.OnRealTimeMessageReceived(true, "opponent", data); }
        /// <summary>The host: the opponent's connection drops.</summary>
        public void DisconnectOpponent() { if (inRoom) listener.OnPeersDisconnected(new[] { "opponent" }); }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum ResponseStatus { Success = 1, SuccessWithStale = 2, LicenseCheckFailed = -1, InternalError = -2, NotAuthorized = -3, VersionUpdateRequired = -4, Timeout = -5 }
}

namespace GooglePlayGames.BasicApi.Events
{
    public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public interface RealTimeMultiplayerListener
    {
        void OnRoomSetupProgress(float percent);
        void OnRoomConnected(bool success);
        void OnLeftRoom();
        void OnParticipantLeft(Participant participant);
        void OnPeersConnected(string[] participantIds);
        void OnPeersDisconnected(string[] participantIds);
        void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
    }

    public class Participant { }

    public class Invitation
    {
        public string InvitationId;
    }

    public class TurnBasedMatch { }
}

namespace GooglePlayGames.BasicApi.Nearby
{
    public class EndpointDetails { }
}

namespace GooglePlayGames.Native
{
    public class NativeClient { }
}

namespace GooglePlayGames.Native.PInvoke
{
    public class PlatformConfiguration { }
}

namespace Com.Google.Android.Gms.Common.Api
{
    public class Status { }
}
