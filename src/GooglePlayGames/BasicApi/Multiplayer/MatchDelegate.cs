namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// This delegate is called when a new match has been initiated.
    /// The 'match' parameter identifies the match, and the
    /// 'shouldAutoLaunch' flag indicates whether the game should proceed
    /// with auto-starting it. Normally, auto-launch is true only
    /// when the game provided additional "auto-match" criteria when starting the
    /// match (e.g. the user seeked to start a match with a random opponent).
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
