namespace GooglePlayGames.BasicApi.Nearby
{
    /// <summary>
    /// Required callbacks for being informed of incoming messages and events.
    /// </summary>
    public interface IMessageListener
    {
        /// <summary>
        /// Called when a message is received from a remote endpoint.
        /// </summary>
        /// <param name="remoteEndpointId">Unique identifier of the remote endpoint.</param>
        /// <param name="data">The data received from the remote endpoint.</param>
        /// <param name="isReliableMessage">Indicates whether the message was sent reliably.</param>
        void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);

        /// <summary>
        /// Called when a remote endpoint is disconnected.
        /// </summary>
        /// <param name="remoteEndpointId">Unique identifier of the remote endpoint.</param>
        void OnRemoteEndpointDisconnected(string remoteEndpointId);
    }
}
