namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Time span of a leaderboard's scores.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Indicates the time span of a leaderboard's scores is daily.
        /// </summary>
        Daily = 1,
        /// <summary>
        /// Indicates the time span of a leaderboard's scores is weekly.
        /// </summary>
        Weekly = 2,
        /// <summary>
        /// Indicates the time span of a leaderboard's scores is all time.
        /// </summary>
        AllTime = 3
    }
}
