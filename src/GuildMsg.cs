/*
 * Declares the guild request packets. The first block covers membership, settings, messages,
 * donation and exit, and a second block covers the resource war. Class names and opcodes say Guild
 * while most proto types say Union or carry no prefix, so the pairing inside each class is the
 * only link between them. Every class subclasses BasePacket, creates its proto object in data and
 * sets a REQUEST_GUILD_ opcode in its constructor; none shares state with another.
 */
using com.torlebex.xxjn.proto;

public class GuildCreatePacket : BasePacket
{
    /// <summary>
    /// The request is default-constructed, so every field CreateUnionRequest defines keeps its
    /// proto default until it is set on data.
    /// </summary>
    public CreateUnionRequest data = new CreateUnionRequest();

    public GuildCreatePacket()
    {
        pktType = Opcodes.REQUEST_GUILD_CREATE;
    }
}
public class GuildInfoPacket : BasePacket
{
    public GetUnionInfoRequest data = new GetUnionInfoRequest();

    public GuildInfoPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_INFO;
    }
}
public class GuildListPacket : BasePacket
{
    public GetUnionListRequest data = new GetUnionListRequest();

    public GuildListPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_LIST;
    }
}
public class GuildApplyPacket : BasePacket
{
    public ApplyUnionRequest data = new ApplyUnionRequest();

    public GuildApplyPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_APPLY;
    }
}
public class GuildMessagePacket : BasePacket
{
    public GetUnionMessageListRequest data = new GetUnionMessageListRequest();

    public GuildMessagePacket()
    {
        pktType = Opcodes.REQUEST_GUILD_MESSAGE;
    }
}
public class GuildSearchPacket : BasePacket
{
    public SearchUnionRequest data = new SearchUnionRequest();

    public GuildSearchPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_SEARCH;
    }
}
public class GuildMemberListPacket : BasePacket
{
    public GetUnionMemberListRequest data = new GetUnionMemberListRequest();

    public GuildMemberListPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_MEMBER_LIST;
    }
}
public class GuildInvitePacket : BasePacket
{
    public InviteRoleRequest data = new InviteRoleRequest();

    public GuildInvitePacket()
    {
        pktType = Opcodes.REQUEST_GUILD_INVITE;
    }
}
public class GuildOperateMemberJobPacket : BasePacket
{
    public OperateMemberJobRequest data = new OperateMemberJobRequest();

    public GuildOperateMemberJobPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_OPERATE_MEMBER_JOB;
    }
}
public class GuildChangeNamePacket : BasePacket
{
    public ChangeUnionNameRequest data = new ChangeUnionNameRequest();

    public GuildChangeNamePacket()
    {
        pktType = Opcodes.REQUEST_GUILD_CHANGE_NAME;
    }
}
public class GuildChangeNoticePacket : BasePacket
{
    public ChangeUnionNoticeRequest data = new ChangeUnionNoticeRequest();

    public GuildChangeNoticePacket()
    {
        pktType = Opcodes.REQUEST_GUILD_CHANGE_NOTICE;
    }
}
public class GuildChangeJoinRulePacket : BasePacket
{
    public ChangeJoinRuleRequest data = new ChangeJoinRuleRequest();

    public GuildChangeJoinRulePacket()
    {
        pktType = Opcodes.REQUEST_GUILD_CHANGE_JOIN_RULE;
    }
}
/// <summary>
/// Dismissing (DismissUnionRequest) and leaving (ExitUnionRequest, in GuildExitPacket below) are
/// separate packets with separate opcodes.
/// </summary>
public class GuildDismissPacket : BasePacket
{
    public DismissUnionRequest data = new DismissUnionRequest();

    public GuildDismissPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_DISMISS;
    }
}
public class GuildHandleApplyPacket : BasePacket
{
    public HandleApplyMessageRequest data = new HandleApplyMessageRequest();

    public GuildHandleApplyPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_HANDLE_APPLY;
    }
}
public class GuildMemberDonatePacket : BasePacket
{
    public MemberDonateRequest data = new MemberDonateRequest();

    public GuildMemberDonatePacket()
    {
        pktType = Opcodes.REQUEST_GUILD_MEMBER_DONATE;
    }
}
public class GuildRandomListPacket : BasePacket
{
    public GetRandomUnionListRequest data = new GetRandomUnionListRequest();

    public GuildRandomListPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_RANDOM_LIST;
    }
}
public class GuildExitPacket : BasePacket
{
    public ExitUnionRequest data = new ExitUnionRequest();

    public GuildExitPacket()
    {
        pktType = Opcodes.REQUEST_GUILD_EXIT;
    }
}


/// <summary>
/// The resource-war block starts here and switches to tab indentation. Its opcodes still begin
/// REQUEST_GUILD_, but of its proto types only GetGuildDefenceSoulsRequest carries Guild in its
/// name.
/// </summary>
public class GuildGetResWarMainPanelPacket : BasePacket
{
	public GetMainRequest data = new GetMainRequest();
	
	public GuildGetResWarMainPanelPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_GET_RESWAR_MAIN;
	}
}

public class GuildGetDefenceSoulRequestPacket : BasePacket
{
	public GetGuildDefenceSoulsRequest data = new GetGuildDefenceSoulsRequest();
	
	public GuildGetDefenceSoulRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_GET_DEF_SOULS;
	}
}

/// <summary>
/// Adding and removing a defence soul are separate packets, and nothing here tracks which souls
/// were added.
/// </summary>
public class GuildAddDefenceSoulRequestPacket : BasePacket
{
	public AddDefenceSoulRequest data = new AddDefenceSoulRequest();
	
	public GuildAddDefenceSoulRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_ADD_DEF_SOUL;
	}
}

/// <summary>
/// The class says Remove and so does its opcode, REQUEST_GUILD_REMOVE_DEF_SOUL, while the proto
/// type is CancelDefenceSoulRequest.
/// </summary>
public class GuildRemoveDefenceSoulRequestPacket : BasePacket
{
	public CancelDefenceSoulRequest data = new CancelDefenceSoulRequest();
	
	public GuildRemoveDefenceSoulRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_REMOVE_DEF_SOUL;
	}
}

public class GuildGetDefenceRewardRequestPacket : BasePacket
{
	public GetRewardDefenceSoulRequest data = new GetRewardDefenceSoulRequest();
	
	public GuildGetDefenceRewardRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_GET_DEF_REWARD;
	}
}

public class GuildReadyBattleRequestPacket : BasePacket
{
	public ReadyWarResponse data = new ReadyWarResponse();
	
	public GuildReadyBattleRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_READY_BATTLE;
	}
}

public class GuildJoinReadyWarRequestPacket : BasePacket
{
	public JoinReadyWarRequest data = new JoinReadyWarRequest();
	
	public GuildJoinReadyWarRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_JOIN_BATTLE;
	}
}

public class GuildLeaveBattleRequestPacket : BasePacket
{
	public LeaveWarRequest data = new LeaveWarRequest();
	
	public GuildLeaveBattleRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_LEAVE_BATTLE;
	}
}

/// <summary>
/// Despite its name, this class carries ShowReadyWarRequest under REQUEST_GUILD_SHOW_READY_BATTLE;
/// JoinReadyWarRequest with REQUEST_GUILD_JOIN_BATTLE lives in GuildJoinReadyWarRequestPacket
/// above.
/// </summary>
public class GuildJoinBattleRequestPacket : BasePacket
{
	public ShowReadyWarRequest data = new ShowReadyWarRequest();
	
	public GuildJoinBattleRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_SHOW_READY_BATTLE;
	}
}

public class GuildReadyStartWarRequestPacket : BasePacket
{
	public StartWarRequest data = new StartWarRequest();
	
	public GuildReadyStartWarRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_START_WAR;
	} 
}

/// <summary>
/// The client-loaded request maps to REQUEST_GUILD_WAR_READY, so look up that opcode when tracing
/// it.
/// </summary>
public class GuildClientLoadedRequestPacket : BasePacket
{
	public ClientLoadedRequest data = new ClientLoadedRequest();
	
	public GuildClientLoadedRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_WAR_READY;
	}
}

/// <summary>
/// The packet adds no placement logic of its own; the position data lives only in
/// SetSoulInPosRequest.
/// </summary>
public class GuildSetSoulInPosRequestPacket : BasePacket
{
	public SetSoulInPosRequest data = new SetSoulInPosRequest();
	
	public GuildSetSoulInPosRequestPacket()
	{
		pktType = Opcodes.REQUEST_GUILD_WAR_SET_SOUL_IN_POS;
	}
}
