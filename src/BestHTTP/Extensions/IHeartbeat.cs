using System;

namespace BestHTTP.Extensions
{
#pragma warning disable

    /// <summary>
    /// Interface to implement an object to receive heartbeat updates from the HeartBeatManager.
    /// </summary>
    public interface IHeartbeat
    {
        /// <summary>
        /// dif is the time elapsed, passed as a TimeSpan.
        /// </summary>
        void OnHeartbeatUpdate(TimeSpan dif);
    }
}
