// Stand-in for BestHTTP: EventSource and Message, the Server-Sent Events types named by src/BestHTTP/ServerSentEvents/OnEvents.cs.
namespace BestHTTP.ServerSentEvents
{
    public class EventSource
    {
    }

    public class Message
    {
    }
}
