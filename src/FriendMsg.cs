/*
 * Holds the friend request packets: role info, adding, listing and deleting friends, searching,
 * and the apply-and-approve steps. Each is a BasePacket subclass whose constructor sets pktType to
 * a REQUEST_FRIEND_ opcode and whose data field holds a new proto request.
 */
using com.torlebex.xxjn.proto;


public class FriendGetRoleInfoPacket : BasePacket
{
    /// <summary>
    /// The proto type is the plain GetRoleInfoRequest, and only the opcode marks this as a friend
    /// request.
    /// </summary>
    public GetRoleInfoRequest data = new GetRoleInfoRequest();
    public FriendGetRoleInfoPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_GET_ROLE_INFO;
    }
}
public class FriendAddFriendPacket : BasePacket
{
    public AddFriendRequest data = new AddFriendRequest();
    public FriendAddFriendPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_ADD_FRIEND;
    }
}
public class FriendGetFriendListPacket : BasePacket
{
    public GetFriendListRequest data = new GetFriendListRequest();
    public FriendGetFriendListPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_GET_FRIEND_LIST;
    }
}
public class FriendDelFriendPacket : BasePacket
{
    public DelFriendRequest data = new DelFriendRequest();
    public FriendDelFriendPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_DEL_FRIEND;
    }
}
public class FriendGetApplyForFriendListPacket : BasePacket
{
    public GetApplyForFriendListRequest data = new GetApplyForFriendListRequest();
    public FriendGetApplyForFriendListPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_GET_APPLY_FOR_FRIEND_LIST;
    }
}
/// <summary>
/// Approving is a separate packet from fetching the application list. Nothing here carries the list
/// result into this request, so its contents come only from whatever is set on data.
/// </summary>
public class FriendPassApplyForFriendPacket : BasePacket
{
    public PassApplyForFriendRequest data = new PassApplyForFriendRequest();
    public FriendPassApplyForFriendPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_PASS_APPLY_FOR_FRIEND;
    }
}
public class FriendGetAddFriendListPacket : BasePacket
{
    public GetAddFriendListRequest data = new GetAddFriendListRequest();
    public FriendGetAddFriendListPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_GET_ADD_FRIEND_LIST;
    }
}
public class FriendSearchFriendPacket : BasePacket
{
    public SearchFriendRequest data = new SearchFriendRequest();
    public FriendSearchFriendPacket()
    {
        pktType = Opcodes.REQUEST_FRIEND_SEARCH_FRIEND;
    }
}
