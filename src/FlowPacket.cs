using com.torlebex.xxjn.proto;


/// <summary>
/// The ectype requests start here and run through GetEctypePacket's enemy lookup; only that enemy
/// lookup uses an upper-case REQUEST_ opcode, while the rest use Request_.
/// </summary>
public class SweepEctypePacket : BasePacket
{
    /// <summary>
    /// Like every data field in these files, this is a new instance per packet object, so two
    /// packets share a request only if one is assigned into the other's field.
    /// </summary>
    public SweepEctypeRequest data = new SweepEctypeRequest();
    public SweepEctypePacket()
    {
        pktType = Opcodes.Request_SweepEctype;
    }
}
public class RecChapterStarRewardPacket : BasePacket
{
    public RecChapterStarRewardRequest data = new RecChapterStarRewardRequest();
    public RecChapterStarRewardPacket()
    {
        pktType = Opcodes.Request_RecChapterStarReward;
    }
}
public class AtkEctypePacket : BasePacket
{
    public AtkEctypeRequest data = new AtkEctypeRequest();
    public AtkEctypePacket()
    {
        pktType = Opcodes.Request_AtkEctype;
    }
}
public class ResetEctypeAtkNumPacket : BasePacket
{
    public ResetEctypeAtkNumRequest data = new ResetEctypeAtkNumRequest();
    public ResetEctypeAtkNumPacket()
    {
        pktType = Opcodes.Request_ResetEctypeAtkNum;
    }
}
public class GetEctypeEnemyPacket : BasePacket
{
    public GetEctypeEnemyRequest data = new GetEctypeEnemyRequest();
    public GetEctypeEnemyPacket()
    {
        pktType = Opcodes.REQUEST_GET_ECTYPE_ENEMY;
    }
}

/// <summary>
/// The arena requests follow, through GetArenaEnemyPacket; as in the ectype group, only the enemy
/// lookup takes an upper-case REQUEST_ opcode.
/// </summary>
public class GetArenaMainPacket : BasePacket
{
    public GetArenaMainRequest data = new GetArenaMainRequest();
    public GetArenaMainPacket()
    {
        pktType = Opcodes.Request_GetArenaMain;
    }
}
public class AtkArenaPacket : BasePacket
{
    public AtkArenaRequest data = new AtkArenaRequest();
    public AtkArenaPacket()
    {
        pktType = Opcodes.Request_AtkArena;
    }
}
/// <summary>
/// The request is default-constructed, so any layout SaveDefMatrixRequest carries holds its proto
/// defaults until it is written into data.
/// </summary>
public class SaveDefMatrixPacket : BasePacket
{
    public SaveDefMatrixRequest data = new SaveDefMatrixRequest();
    public SaveDefMatrixPacket()
    {
        pktType = Opcodes.Request_SaveDefMatrix;
    }
}
public class BuyArenaStorePacket : BasePacket
{
    public BuyArenaStoreRequest data = new BuyArenaStoreRequest();
    public BuyArenaStorePacket()
    {
        pktType = Opcodes.Request_BuyArenaStore;
    }
}
public class GetArenaStorePacket : BasePacket
{
    public GetArenaStoreRequest data = new GetArenaStoreRequest();
    public GetArenaStorePacket()
    {
        pktType = Opcodes.Request_GetArenaStore;
    }
}
public class BuyArenaAtkNumPacket : BasePacket
{
    public BuyArenaAtkNumRequest data = new BuyArenaAtkNumRequest();
    public BuyArenaAtkNumPacket()
    {
        pktType = Opcodes.Request_BuyArenaAtkNum;
    }
}
public class ClearArenaAtkCdPacket : BasePacket
{
    public ClearArenaAtkCdRequest data = new ClearArenaAtkCdRequest();
    public ClearArenaAtkCdPacket()
    {
        pktType = Opcodes.Request_ClearArenaAtkCd;
    }
}
/// <summary>
/// The class name says arena, but the request and opcode are GetTitleRewardRequest and
/// Request_GetTitleReward; search by those names when tracing it.
/// </summary>
public class GetArenaTitleRewardPacket : BasePacket
{
    public GetTitleRewardRequest data = new GetTitleRewardRequest();
    public GetArenaTitleRewardPacket()
    {
        pktType = Opcodes.Request_GetTitleReward;
    }
}
public class GetArenaEnemyPacket : BasePacket
{
    public GetArenaEnemyRequest data = new GetArenaEnemyRequest();
    public GetArenaEnemyPacket()
    {
        pktType = Opcodes.REQUEST_GET_ARENA_ENEMY;
    }
}


/// <summary>
/// The event requests begin here and run through GetEventEnemyPacket; OpenBoxPacket comes right
/// after them.
/// </summary>
public class GetEventMainPacket : BasePacket
{
    public GetEventMainRequest data = new GetEventMainRequest();
    public GetEventMainPacket()
    {
        pktType = Opcodes.Request_GetEventMain;
    }
}

public class BuyEventDoubleDropNumPacket : BasePacket
{
    public BuyEventDoubleDropNumRequest data = new BuyEventDoubleDropNumRequest();
    public BuyEventDoubleDropNumPacket()
    {
        pktType = Opcodes.Request_BuyEventDoubleDropNum;
    }
}
public class AtkEventPacket : BasePacket
{
    public AtkEventRequest data = new AtkEventRequest();
    public AtkEventPacket()
    {
        pktType = Opcodes.Request_AtkEvent;
    }
}
public class SweepEventPacket : BasePacket
{
    public SweepEventRequest data = new SweepEventRequest();
    public SweepEventPacket()
    {
        pktType = Opcodes.Request_SweepEvent;
    }
}
public class GetEventEnemyPacket : BasePacket
{
    public GetEventEnemyRequest data = new GetEventEnemyRequest();
    public GetEventEnemyPacket()
    {
        // The opcode name is REQEUST_GET_EVENT_ENEMY exactly as written, so text searches must use
        // that spelling.
        pktType = Opcodes.REQEUST_GET_EVENT_ENEMY;
    }
}
public class OpenBoxPacket : BasePacket
{
    public OpenBoxRequest data = new OpenBoxRequest();
    public OpenBoxPacket()
    {
        pktType = Opcodes.REQUEST_OPEN_BOX;
    }
}

/// <summary>
/// The tower requests begin here; ModifyDifficultyPacket and GetCheerListPacket sit in this run
/// even though their names do not mention the tower.
/// </summary>
public class GetTowerMainPacket : BasePacket
{
    public GetTowerMainRequest data = new GetTowerMainRequest();
    public GetTowerMainPacket()
    {
        pktType = Opcodes.Request_GetTowerMain;
    }
}
public class AtkTowerPacket : BasePacket
{
    public AtkTowerRequest data = new AtkTowerRequest();
    public AtkTowerPacket()
    {
        pktType = Opcodes.Request_AtkTower;
    }
}
public class RecTowerRewardPacket : BasePacket
{
    public RecTowerRewardRequest data = new RecTowerRewardRequest();
    public RecTowerRewardPacket()
    {
        pktType = Opcodes.Request_RecTowerReward;
    }
}
public class ResetTowerPacket : BasePacket
{
    public ResetTowerRequest data = new ResetTowerRequest();
    public ResetTowerPacket()
    {
        pktType = Opcodes.Request_ResetTower;
    }
}
public class RecTowerEventPacket : BasePacket
{
    public RecTowerEventRequest data = new RecTowerEventRequest();
    public RecTowerEventPacket()
    {
        pktType = Opcodes.Request_RecTowerEvent;
    }
}
public class ModifyDifficultyPacket : BasePacket
{
    public ModifyDifficultyRequest data = new ModifyDifficultyRequest();
    public ModifyDifficultyPacket()
    {
        pktType = Opcodes.Request_ModifyDifficulty;
    }
}
public class GetCheerListPacket : BasePacket
{
    public GetCheerListRequest data = new GetCheerListRequest();
    public GetCheerListPacket()
    {
        pktType = Opcodes.Request_GetCheerList;
    }
}
public class GetTowerEnemyPacket : BasePacket
{
    public GetTowerEnemyRequest data = new GetTowerEnemyRequest();
    public GetTowerEnemyPacket()
    {
        pktType = Opcodes.REQUEST_GET_TOWER_ENEMY;
    }
}


/// <summary>
/// Soul battle state and the expedition start, complete and cancel steps come next. Each is its own
/// packet with no shared state, so nothing here stops a cancel or complete from being built without
/// a start.
/// </summary>
public class ChangeSoulBattleStatePacket : BasePacket
{
    public ChangeSoulBattleStateRequest data = new ChangeSoulBattleStateRequest();
    public ChangeSoulBattleStatePacket()
    {
        pktType = Opcodes.Request_ChangeSoulBattleState;
    }
}
public class StartExpeditionPacket : BasePacket
{
    public StartExpeditionRequest data = new StartExpeditionRequest();
    public StartExpeditionPacket()
    {
        pktType = Opcodes.Request_StartExpedition;
    }
}
public class CompleteExpeditionPacket : BasePacket
{
    public CompleteExpeditionRequest data = new CompleteExpeditionRequest();
    public CompleteExpeditionPacket()
    {
        pktType = Opcodes.Request_CompleteExpedition;
    }
}
public class CancelExpeditionPacket : BasePacket
{
    public CancelExpeditionRequest data = new CancelExpeditionRequest();
    public CancelExpeditionPacket()
    {
        pktType = Opcodes.Request_CancelExpedition;
    }
}
/// <summary>
/// Unlike the others, this class name ties to no single flow; it pairs the general
/// BattleFinishRequest with Request_BattleFinish.
/// </summary>
public class BattleFinishRequestPacket : BasePacket
{
    public BattleFinishRequest data = new BattleFinishRequest();
    public BattleFinishRequestPacket()
    {
        pktType = Opcodes.Request_BattleFinish;
    }
}
