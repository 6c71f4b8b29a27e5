namespace BestHTTP
{
    /// <summary>
    /// Supported communication protocols.
    /// </summary>
    public enum SupportedProtocols
    {
        /// <summary>
        /// Unknown is 0, so default(SupportedProtocols) is Unknown.
        /// </summary>
        Unknown,
        HTTP,
        WebSocket,
        ServerSentEvents
    }
}
