using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi.Events;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Provides access to event features.
    /// </summary>
    public interface IEventsClient
    {
        /// <summary>
        /// Fetches all events
        /// </summary>
        /// <param name="source">The data source</param>
        /// <param name="callback">The action to be performed after data is fetched</param>
        void FetchAllEvents(DataSource source,
                            Action<ResponseStatus, List<IEvent>> callback);

        /// <summary>
        /// Fetches a single event
        /// </summary>
        /// <param name="source">The data source</param>
        /// <param name="eventId">The event's id</param>
        /// <param name="callback">The action to be performed after data is fetched</param>
        void FetchEvent(DataSource source, 
                        string eventId, 
                        Action<ResponseStatus, IEvent> callback);

        /// <summary>
        /// Increments the value of an event.
        /// </summary>
        /// <param name="eventId">The event's id</param>
        /// <param name="stepsToIncrement">The number of steps to increment the event by</param>
        void IncrementEvent(string eventId, uint stepsToIncrement);
    }
}
