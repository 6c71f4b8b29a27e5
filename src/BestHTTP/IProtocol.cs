/*
 * A protocol contract with two members: a HandleEvents step and an IsClosed flag.
 */
namespace BestHTTP
{
    public interface IProtocol
    {
        void HandleEvents();
        bool IsClosed { get; }
    }
}
