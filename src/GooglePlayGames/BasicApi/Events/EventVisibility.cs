namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility determines whether a tile or notification
    /// must be shown to the player when the event is updated.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Indicates the updates will be hidden in the quest UI, unless the
        /// user has turned on quest notifications for this quest.
        /// </summary>
        Hidden = 1,
        /// <summary>
        /// Revealed indicates that the user will see the event updates immediately.
        /// </summary>
        Revealed = 2
    }
}
