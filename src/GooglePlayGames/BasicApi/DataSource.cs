namespace GooglePlayGames.BasicApi
{
    /// <summary>
    ///  If the data should come from the local cache (only) or if a network connection is required to
    ///  fetch fresh data (or if the cache times out).
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// ReadCacheOrNetwork is 0, so it is the default value.
        /// </summary>
        ReadCacheOrNetwork = 0,
        ReadNetworkOnly = 1,
    }
}
