using System;

namespace BestHTTP
{
    /// <summary>
    /// Delegate that called when the current connection went to an end and the related resources are freed and ready to an another request.
    /// </summary>
    delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);
}
