using com.torlebex.xxjn.proto;


/// <summary>
/// Friend requests use the contiguous type codes 270 to 277, one per class, so a new friend request
/// should take a code no other packet already uses.
/// </summary>
public class FriendGetRoleInfoPacket : BasePacket
{
    /// <summary>
    /// The request body is created with the packet, so callers only fill its fields before sending.
    /// </summary>
    public GetRoleInfoRequest data = new GetRoleInfoRequest();
    public FriendGetRoleInfoPacket()
    {
        pktType = 270;
    }
}
public class FriendAddFriendPacket : BasePacket
{
    public AddFriendRequest data = new AddFriendRequest();
    public FriendAddFriendPacket()
    {
        pktType = 271;
    }
}
public class FriendGetFriendListPacket : BasePacket
{
    public GetFriendListRequest data = new GetFriendListRequest();
    public FriendGetFriendListPacket()
    {
        pktType = 272;
    }
}
public class FriendDelFriendPacket : BasePacket
{
    public DelFriendRequest data = new DelFriendRequest();
    public FriendDelFriendPacket()
    {
        pktType = 273;
    }
}
public class FriendGetApplyForFriendListPacket : BasePacket
{
    public GetApplyForFriendListRequest data = new GetApplyForFriendListRequest();
    public FriendGetApplyForFriendListPacket()
    {
        pktType = 274;
    }
}
public class FriendPassApplyForFriendPacket : BasePacket
{
    public PassApplyForFriendRequest data = new PassApplyForFriendRequest();
    public FriendPassApplyForFriendPacket()
    {
        pktType = 275;
    }
}
public class FriendGetAddFriendListPacket : BasePacket
{
    public GetAddFriendListRequest data = new GetAddFriendListRequest();
    public FriendGetAddFriendListPacket()
    {
        pktType = 276;
    }
}
public class FriendSearchFriendPacket : BasePacket
{
    public SearchFriendRequest data = new SearchFriendRequest();
    public FriendSearchFriendPacket()
    {
        pktType = 277;
    }
}
