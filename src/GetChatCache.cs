/*
 * Chat cache request packet; its constructor stamps the opcode onto pktType.
 */
using com.torlebex.xxjn.proto;

// 获取聊天缓存
public class GetChatCache : BasePacket
{
    public GetChatCacheRequest data = new GetChatCacheRequest();
    public GetChatCache()
    {
        pktType = Opcodes.REQUEST_GETCHATCACHE;
    }
}
