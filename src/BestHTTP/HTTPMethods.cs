/*
 * Names six HTTP request verbs in one byte: Get is 0, Patch is 5.
 */
namespace BestHTTP
{
    /// <summary>
    /// https://tools.ietf.org/html/rfc2616#section-5.1.1
    /// </summary>
    public enum HTTPMethods : byte
    {
        Get,
        Head,
        Post,
        Put,
        Delete,
        Patch
    }
}
