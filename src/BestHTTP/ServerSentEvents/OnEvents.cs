/*
 * Defines the connection states of a server-sent-event client and the callback signatures it
 * raises. Each callback takes the EventSource first, state changes pass the old and new States,
 * and OnRetryDelegate returns a bool.
 */
namespace BestHTTP.ServerSentEvents
{
    /// <summary>
    /// Represents the states of a ServerSent Event client connection.
    /// </summary>
    public enum States
    {
        Initial,
        Connecting,
        Open,
        Retrying,
        Closing,
        Closed
    }

    public delegate void OnStateChangedDelegate(EventSource eventSource, States oldState, States newState);
    public delegate void OnGeneralEventDelegate(EventSource eventSource);
    public delegate void OnMessageDelegate(EventSource eventSource, Message message);
    public delegate void OnEventDelegate(EventSource eventSource, Message message);
    public delegate bool OnRetryDelegate(EventSource eventSource);
    public delegate void OnErrorDelegate(EventSource eventSource, string error);
}
