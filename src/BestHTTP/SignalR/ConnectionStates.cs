/*
 * Lists seven connection states, numbered 0 for Initial through 6 for Closed.
 */
using System.Net.Sockets;

namespace BestHTTP.SignalR
{
    public enum ConnectionStates
    {
        Initial,
        Authenticating,
        Negotiating,
        Connecting,
        Connected,
        Reconnecting,
        Closed
    }
}
