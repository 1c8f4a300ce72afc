namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Required callbacks for being informed of endpoint discovery events during
    /// endpoint discovery.
    /// </summary>
    public interface IDiscoveryListener
    {
        /// <summary>
        /// This endpoint has been found and is available for connection.
        /// </summary>
        /// <param name="discoveredEndpoint">The details about the discovered endpoint.</param>
        void OnEndpointFound(EndpointDetails discoveredEndpoint);

        /// <summary>
        /// An endpoint that was previously available for connection is no longer.
        /// This may happen due to a timeout, or due to a local device stopping discovery.
        /// </summary>
        /// <param name="lostEndpointId">The id of the now disconnected endpoint.</param>
        void OnEndpointLost(string lostEndpointId);
    }
}
