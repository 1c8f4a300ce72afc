namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Start position of loading leaderboard data.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Indicates loading leaderboard data starting from top scores.
        /// </summary>
        TopScores = 1,
        /// <summary>
        /// Indicates loading leaderboard data starting from player centered.
        /// </summary>
        PlayerCentered = 2
    }
}
