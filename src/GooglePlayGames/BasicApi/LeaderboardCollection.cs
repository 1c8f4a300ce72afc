namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Collection of a leaderboard.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Indicates the collection of public leaderboard scores.
        /// </summary>
        Public = 1,
        /// <summary>
        /// Indicates the collection of social leaderboard scores.
        /// </summary>
        Social = 2
    }
}
