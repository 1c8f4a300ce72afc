namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Status of client initialization.
    /// </summary>
    public enum InitializationStatus
    {
        /// <summary>
        /// Initialization was successful
        /// </summary>
        Success = 0,

        /// <summary>
        /// Initialization could not be completed, and requires the user to update Google Play Services.
        /// </summary>
        VersionUpdateRequired = 1,

        /// <summary>
        /// An internal error has occurred. Typically, this means that the requested 
        /// feature reached a condition that would not allow it to function properly.
        ///
        /// For example, advertising and discovery cannot work at the same time, so
        /// starting advertising while discovering will generate this error.
        /// </summary>
        InternalError = 2
    }
}
