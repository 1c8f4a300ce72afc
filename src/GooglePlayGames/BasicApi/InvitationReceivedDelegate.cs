using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// This delegate is called when an invitation is received from another
    /// player. The 'invitation' parameter identifies the invitation, and the
    /// 'shouldAutoAccept' flag indicates whether the game should proceed
    /// with auto-accepting the invitation. Normally, auto-accept is true only
    /// when the game provided additional "auto-match" criteria when starting the
    /// match (e.g. the user seeked to start a match with a random opponent).
    /// </summary>
    public delegate void InvitationReceivedDelegate(
        Invitation invitation,
        bool shouldAutoAccept);
}
