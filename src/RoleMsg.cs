/*
 * Collects the account and role requests, from login and role creation through purchases, profile
 * changes and guide progress. Each class subclasses BasePacket and fixes its opcode in the
 * constructor. All of them except HeatPacket also hold a new proto request in data.
 */
using com.torlebex.xxjn.proto;

/// <summary>
/// 玩家相关登陆界面协议
///</summary>
public class LoginMsg : BasePacket
{
    /// <summary>
    /// The request is default-constructed, so its fields hold proto defaults until they are set on
    /// data.
    /// </summary>
    public LoginRequest data = new LoginRequest();
    public LoginMsg()
    {
        pktType = Opcodes.REQUEST_LOGIN_MSG;
    }
}
/// <summary>
/// HeatPacket declares no data field of its own and carries only the REQUEST_CONNECT opcode, so it
/// holds nothing beyond what BasePacket provides.
/// </summary>
public class HeatPacket : BasePacket
{
    public HeatPacket()
    {
        pktType = Opcodes.REQUEST_CONNECT;
    }
}
public class CreateRolePacket : BasePacket
{
    public CreateRoleRequest data = new CreateRoleRequest();
    public CreateRolePacket()
    {
        pktType = Opcodes.REQUEST_CREATE_ROLE;
    }
}
public class RoleInfoPacket : BasePacket
{
    public RoleRequest data = new RoleRequest();
    public RoleInfoPacket()
    {
        pktType = Opcodes.REQUEST_ROLE_INFO;
    }
}
public class CachePacket : BasePacket
{
    public CacheRequest data = new CacheRequest();
    public CachePacket()
    {
        pktType = Opcodes.REQUEST_CACHE;
    }
}
public class BindingGoogleOrFBRequestPacket : BasePacket
{
    public BindingGoogleOrFBRequest data = new BindingGoogleOrFBRequest();
    public BindingGoogleOrFBRequestPacket()
    {
        pktType = Opcodes.REQUEST_BINDINGGOOGLEORFB;
    }
}
public class UseCdkeyPacket : BasePacket
{
    public UseCdkeyRequest data = new UseCdkeyRequest();
    public UseCdkeyPacket()
    {
        pktType = Opcodes.REQUEST_USECDKEY;
    }
}
public class BuyEnergyPacket : BasePacket
{
    public BuyEnergyRequest data = new BuyEnergyRequest();
    public BuyEnergyPacket()
    {
        pktType = Opcodes.REQUEST_BUYENERGY;
    }
}
public class BuyGoldPacket : BasePacket
{
    public BuyGoldRequest data = new BuyGoldRequest();
    public BuyGoldPacket()
    {
        pktType = Opcodes.REQUEST_BUYGOLD;
    }
}
/// <summary>
/// The proto type is GetHeadframesRequest with a lower-case f and the opcode is REQUEST_HEADFRAME;
/// both differ from the class name GetHeadFramePacket.
/// </summary>
public class GetHeadFramePacket : BasePacket
{
    public GetHeadframesRequest data = new GetHeadframesRequest();
    public GetHeadFramePacket()
    {
        pktType = Opcodes.REQUEST_HEADFRAME;
    }
}
public class ChangeNamePacket : BasePacket
{
    public ChangeNameRequest data = new ChangeNameRequest();
    public ChangeNamePacket()
    {
        pktType = Opcodes.REQUEST_CHANGENAME;
    }
}
public class ChangeAvatarPacket : BasePacket
{
    public ChangeAvatarRequest data = new ChangeAvatarRequest();
    public ChangeAvatarPacket()
    {
        pktType = Opcodes.REQUEST_CHANGEAVATAR;
    }
}
/// <summary>
/// The opcode constant mixes cases as REQUEST_SaveGuideStepRequest, so use that exact name when
/// searching.
/// </summary>
public class SaveGuideStepPacket : BasePacket
{
    public SaveGuideStepRequest data = new SaveGuideStepRequest();
    public SaveGuideStepPacket()
    {
        pktType = Opcodes.REQUEST_SaveGuideStepRequest;
    }
}
