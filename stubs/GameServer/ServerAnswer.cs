// Stand-in for the game's server: the answer a caller sets for a request code.
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

/// <summary>
/// The reply to one request (its code + 2000): the reply message, or an error code in its header
/// and no body; and the messages the server pushes with it, each with its own code: the cache
/// changes (2015) that the client's DataPool applies go just before the reply, as the client's
/// reply handlers read what they patch; the others (2042, 2180 ...) follow the reply.
/// </summary>
public class ServerAnswer
{
    public object body;

    public int error;

    public readonly List<(int code, object body)> pushes = new List<(int code, object body)>();

    public static ServerAnswer Reply(object body)
    {
        return new ServerAnswer { body = body };
    }

    public static ServerAnswer Refuse(int error)
    {
        return new ServerAnswer { error = error };
    }

    /// <summary>Adds a message the server sends after the reply.</summary>
    public ServerAnswer Push(int code, object body)
    {
        pushes.Add((code, body));
        return this;
    }

    /// <summary>Adds a cache push (2015) of units, each with its optType: 1 add, 2 change, 3 remove.</summary>
    public ServerAnswer Cache(params CacheUnit[] units)
    {
        CacheResponse cache = new CacheResponse();
        cache.cache.AddRange(units);
        return Push(Opcodes.RESPONSE_CACHE, cache);
    }
}
