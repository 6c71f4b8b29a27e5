using com.torlebex.xxjn.proto;

/// <summary>
/// Guild requests take 220 to 237; 230 is not used by any class shown.
/// </summary>
public class GuildCreatePacket : BasePacket
{
    public CreateUnionRequest data = new CreateUnionRequest();

    public GuildCreatePacket()
    {
        pktType = 220;
    }
}
public class GuildInfoPacket : BasePacket
{
    public GetUnionInfoRequest data = new GetUnionInfoRequest();

    public GuildInfoPacket()
    {
        pktType = 221;
    }
}
public class GuildListPacket : BasePacket
{
    public GetUnionListRequest data = new GetUnionListRequest();

    public GuildListPacket()
    {
        pktType = 222;
    }
}
public class GuildApplyPacket : BasePacket
{
    public ApplyUnionRequest data = new ApplyUnionRequest();

    public GuildApplyPacket()
    {
        pktType = 223;
    }
}
public class GuildMessagePacket : BasePacket
{
    public GetUnionMessageListRequest data = new GetUnionMessageListRequest();

    public GuildMessagePacket()
    {
        pktType = 224;
    }
}
public class GuildSearchPacket : BasePacket
{
    public SearchUnionRequest data = new SearchUnionRequest();

    public GuildSearchPacket()
    {
        pktType = 225;
    }
}
public class GuildMemberListPacket : BasePacket
{
    public GetUnionMemberListRequest data = new GetUnionMemberListRequest();

    public GuildMemberListPacket()
    {
        pktType = 226;
    }
}
public class GuildInvitePacket : BasePacket
{
    public InviteRoleRequest data = new InviteRoleRequest();

    public GuildInvitePacket()
    {
        pktType = 227;
    }
}
public class GuildOperateMemberJobPacket : BasePacket
{
    public OperateMemberJobRequest data = new OperateMemberJobRequest();

    public GuildOperateMemberJobPacket()
    {
        pktType = 228;
    }
}
public class GuildChangeNamePacket : BasePacket
{
    public ChangeUnionNameRequest data = new ChangeUnionNameRequest();

    public GuildChangeNamePacket()
    {
        pktType = 229;
    }
}
/// <summary>
/// Code 230 is skipped, so the notice change takes 231.
/// </summary>
public class GuildChangeNoticePacket : BasePacket
{
    public ChangeUnionNoticeRequest data = new ChangeUnionNoticeRequest();

    public GuildChangeNoticePacket()
    {
        pktType = 231;
    }
}
public class GuildChangeJoinRulePacket : BasePacket
{
    public ChangeJoinRuleRequest data = new ChangeJoinRuleRequest();

    public GuildChangeJoinRulePacket()
    {
        pktType = 232;
    }
}
public class GuildDismissPacket : BasePacket
{
    public DismissUnionRequest data = new DismissUnionRequest();

    public GuildDismissPacket()
    {
        pktType = 233;
    }
}
public class GuildHandleApplyPacket : BasePacket
{
    public HandleApplyMessageRequest data = new HandleApplyMessageRequest();

    public GuildHandleApplyPacket()
    {
        pktType = 234;
    }
}
public class GuildMemberDonatePacket : BasePacket
{
    public MemberDonateRequest data = new MemberDonateRequest();

    public GuildMemberDonatePacket()
    {
        pktType = 235;
    }
}
public class GuildRandomListPacket : BasePacket
{
    public GetRandomUnionListRequest data = new GetRandomUnionListRequest();

    public GuildRandomListPacket()
    {
        pktType = 236;
    }
}
public class GuildExitPacket : BasePacket
{
    public ExitUnionRequest data = new ExitUnionRequest();

    public GuildExitPacket()
    {
        pktType = 237;
    }
}


/// <summary>
/// Guild war requests use the 1000 block, with gaps: 1009 to 1011, 1013 and 1015 to 1017 are not
/// taken here.
/// </summary>
public class GuildGetResWarMainPanelPacket : BasePacket
{
	public GetMainRequest data = new GetMainRequest();
	
	public GuildGetResWarMainPanelPacket()
	{
		pktType = 1000;
	}
}

public class GuildGetDefenceSoulRequestPacket : BasePacket
{
	public GetGuildDefenceSoulsRequest data = new GetGuildDefenceSoulsRequest();
	
	public GuildGetDefenceSoulRequestPacket()
	{
		pktType = 1001;
	}
}

public class GuildAddDefenceSoulRequestPacket : BasePacket
{
	public AddDefenceSoulRequest data = new AddDefenceSoulRequest();
	
	public GuildAddDefenceSoulRequestPacket()
	{
		pktType = 1002;
	}
}

public class GuildRemoveDefenceSoulRequestPacket : BasePacket
{
	public CancelDefenceSoulRequest data = new CancelDefenceSoulRequest();
	
	public GuildRemoveDefenceSoulRequestPacket()
	{
		pktType = 1003;
	}
}

public class GuildGetDefenceRewardRequestPacket : BasePacket
{
	public GetRewardDefenceSoulRequest data = new GetRewardDefenceSoulRequest();
	
	public GuildGetDefenceRewardRequestPacket()
	{
		pktType = 1004;
	}
}

/// <summary>
/// The body of this request is a ReadyWarResponse, not a Request type; it is still serialized as
/// the payload of code 1005.
/// </summary>
public class GuildReadyBattleRequestPacket : BasePacket
{
	public ReadyWarResponse data = new ReadyWarResponse();
	
	public GuildReadyBattleRequestPacket()
	{
		pktType = 1005;
	}
}

public class GuildJoinReadyWarRequestPacket : BasePacket
{
	public JoinReadyWarRequest data = new JoinReadyWarRequest();
	
	public GuildJoinReadyWarRequestPacket()
	{
		pktType = 1007;
	}
}

public class GuildLeaveBattleRequestPacket : BasePacket
{
	public LeaveWarRequest data = new LeaveWarRequest();
	
	public GuildLeaveBattleRequestPacket()
	{
		pktType = 1008;
	}
}

/// <summary>
/// The class name says join battle, but the body is ShowReadyWarRequest and its code is 1006, which
/// sits before the join ready war code 1007.
/// </summary>
public class GuildJoinBattleRequestPacket : BasePacket
{
	public ShowReadyWarRequest data = new ShowReadyWarRequest();
	
	public GuildJoinBattleRequestPacket()
	{
		pktType = 1006;
	}
}

/// <summary>
/// Code 1012 comes after a gap in the 1000 block.
/// </summary>
public class GuildReadyStartWarRequestPacket : BasePacket
{
	public StartWarRequest data = new StartWarRequest();
	
	public GuildReadyStartWarRequestPacket()
	{
		pktType = 1012;
	} 
}

/// <summary>
/// Code 1014 follows start-war at 1012.
/// </summary>
public class GuildClientLoadedRequestPacket : BasePacket
{
	public ClientLoadedRequest data = new ClientLoadedRequest();
	
	public GuildClientLoadedRequestPacket()
	{
		pktType = 1014;
	}
}

public class GuildSetSoulInPosRequestPacket : BasePacket
{
	public SetSoulInPosRequest data = new SetSoulInPosRequest();
	
	public GuildSetSoulInPosRequestPacket()
	{
		pktType = 1018;
	}
}
