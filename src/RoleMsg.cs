using com.torlebex.xxjn.proto;

/// <summary>
/// 玩家相关登陆界面协议
///</summary>
public class LoginMsg : BasePacket
{
    public LoginRequest data = new LoginRequest();
    public LoginMsg()
    {
        pktType = 1;
    }
}
/// <summary>
/// This heartbeat packet carries no body; only its type code 999 is sent.
/// </summary>
public class HeatPacket : BasePacket
{
    public HeatPacket()
    {
        pktType = 999;
    }
}
public class CreateRolePacket : BasePacket
{
    public CreateRoleRequest data = new CreateRoleRequest();
    public CreateRolePacket()
    {
        pktType = 2;
    }
}
/// <summary>
/// Role requests use the low codes 1 to 3 and 10 to 19, with the login and account binding codes
/// kept below 10.
/// </summary>
public class RoleInfoPacket : BasePacket
{
    public RoleRequest data = new RoleRequest();
    public RoleInfoPacket()
    {
        pktType = 10;
    }
}
public class CachePacket : BasePacket
{
    public CacheRequest data = new CacheRequest();
    public CachePacket()
    {
        pktType = 15;
    }
}
/// <summary>
/// Code 3 places binding beside login at 1 and role creation at 2.
/// </summary>
public class BindingGoogleOrFBRequestPacket : BasePacket
{
    public BindingGoogleOrFBRequest data = new BindingGoogleOrFBRequest();
    public BindingGoogleOrFBRequestPacket()
    {
        pktType = 3;
    }
}
public class UseCdkeyPacket : BasePacket
{
    public UseCdkeyRequest data = new UseCdkeyRequest();
    public UseCdkeyPacket()
    {
        pktType = 14;
    }
}
public class BuyEnergyPacket : BasePacket
{
    public BuyEnergyRequest data = new BuyEnergyRequest();
    public BuyEnergyPacket()
    {
        pktType = 12;
    }
}
public class BuyGoldPacket : BasePacket
{
    public BuyGoldRequest data = new BuyGoldRequest();
    public BuyGoldPacket()
    {
        pktType = 16;
    }
}
public class GetHeadFramePacket : BasePacket
{
    public GetHeadframesRequest data = new GetHeadframesRequest();
    public GetHeadFramePacket()
    {
        pktType = 13;
    }
}
public class ChangeNamePacket : BasePacket
{
    public ChangeNameRequest data = new ChangeNameRequest();
    public ChangeNamePacket()
    {
        pktType = 17;
    }
}
public class ChangeAvatarPacket : BasePacket
{
    public ChangeAvatarRequest data = new ChangeAvatarRequest();
    public ChangeAvatarPacket()
    {
        pktType = 18;
    }
}
public class SaveGuideStepPacket : BasePacket
{
    public SaveGuideStepRequest data = new SaveGuideStepRequest();
    public SaveGuideStepPacket()
    {
        pktType = 19;
    }
}
