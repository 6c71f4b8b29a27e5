// Stand-in for BestHTTP: ConnectionBase, the connection type named by src/BestHTTP/HTTPConnectionRecycledDelegate.cs.
namespace BestHTTP
{
    public abstract class ConnectionBase
    {
    }
}
