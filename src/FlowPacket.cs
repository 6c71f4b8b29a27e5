using com.torlebex.xxjn.proto;


/// <summary>
/// Stage (ectype) requests take 60 to 65, and here they are declared out of code order: sweep is 63
/// while star reward is 60.
/// </summary>
public class SweepEctypePacket : BasePacket
{
    public SweepEctypeRequest data = new SweepEctypeRequest();
    public SweepEctypePacket()
    {
        pktType = 63;
    }
}
public class RecChapterStarRewardPacket : BasePacket
{
    public RecChapterStarRewardRequest data = new RecChapterStarRewardRequest();
    public RecChapterStarRewardPacket()
    {
        pktType = 60;
    }
}
/// <summary>
/// Battle finish owns code 62, between this attack and sweep, and is declared at the end of this
/// file.
/// </summary>
public class AtkEctypePacket : BasePacket
{
    public AtkEctypeRequest data = new AtkEctypeRequest();
    public AtkEctypePacket()
    {
        pktType = 61;
    }
}
public class ResetEctypeAtkNumPacket : BasePacket
{
    public ResetEctypeAtkNumRequest data = new ResetEctypeAtkNumRequest();
    public ResetEctypeAtkNumPacket()
    {
        pktType = 64;
    }
}
public class GetEctypeEnemyPacket : BasePacket
{
    public GetEctypeEnemyRequest data = new GetEctypeEnemyRequest();
    public GetEctypeEnemyPacket()
    {
        pktType = 65;
    }
}

/// <summary>
/// Arena codes sit in the 70s and 86, but fetching the arena enemy uses 801, outside that range.
/// </summary>
public class GetArenaMainPacket : BasePacket
{
    public GetArenaMainRequest data = new GetArenaMainRequest();
    public GetArenaMainPacket()
    {
        pktType = 70;
    }
}
public class AtkArenaPacket : BasePacket
{
    public AtkArenaRequest data = new AtkArenaRequest();
    public AtkArenaPacket()
    {
        pktType = 73;
    }
}
public class SaveDefMatrixPacket : BasePacket
{
    public SaveDefMatrixRequest data = new SaveDefMatrixRequest();
    public SaveDefMatrixPacket()
    {
        pktType = 77;
    }
}
public class BuyArenaStorePacket : BasePacket
{
    public BuyArenaStoreRequest data = new BuyArenaStoreRequest();
    public BuyArenaStorePacket()
    {
        pktType = 76;
    }
}
public class GetArenaStorePacket : BasePacket
{
    public GetArenaStoreRequest data = new GetArenaStoreRequest();
    public GetArenaStorePacket()
    {
        pktType = 75;
    }
}
public class BuyArenaAtkNumPacket : BasePacket
{
    public BuyArenaAtkNumRequest data = new BuyArenaAtkNumRequest();
    public BuyArenaAtkNumPacket()
    {
        pktType = 78;
    }
}
public class ClearArenaAtkCdPacket : BasePacket
{
    public ClearArenaAtkCdRequest data = new ClearArenaAtkCdRequest();
    public ClearArenaAtkCdPacket()
    {
        pktType = 79;
    }
}
/// <summary>
/// The request type's name has no Arena prefix, but the code 86 places it with the arena requests.
/// </summary>
public class GetArenaTitleRewardPacket : BasePacket
{
    public GetTitleRewardRequest data = new GetTitleRewardRequest();
    public GetArenaTitleRewardPacket()
    {
        pktType = 86;
    }
}
/// <summary>
/// Code 801 is far outside the arena's 70s block, so a new arena request cannot assume codes are
/// contiguous.
/// </summary>
public class GetArenaEnemyPacket : BasePacket
{
    public GetArenaEnemyRequest data = new GetArenaEnemyRequest();
    public GetArenaEnemyPacket()
    {
        pktType = 801;
    }
}


/// <summary>
/// Event requests take 80 to 85, which lies between the arena block and the arena title reward at
/// 86.
/// </summary>
public class GetEventMainPacket : BasePacket
{
    public GetEventMainRequest data = new GetEventMainRequest();
    public GetEventMainPacket()
    {
        pktType = 80;
    }
}

public class BuyEventDoubleDropNumPacket : BasePacket
{
    public BuyEventDoubleDropNumRequest data = new BuyEventDoubleDropNumRequest();
    public BuyEventDoubleDropNumPacket()
    {
        pktType = 81;
    }
}
public class AtkEventPacket : BasePacket
{
    public AtkEventRequest data = new AtkEventRequest();
    public AtkEventPacket()
    {
        pktType = 82;
    }
}
public class SweepEventPacket : BasePacket
{
    public SweepEventRequest data = new SweepEventRequest();
    public SweepEventPacket()
    {
        pktType = 83;
    }
}
public class GetEventEnemyPacket : BasePacket
{
    public GetEventEnemyRequest data = new GetEventEnemyRequest();
    public GetEventEnemyPacket()
    {
        pktType = 84;
    }
}
public class OpenBoxPacket : BasePacket
{
    public OpenBoxRequest data = new OpenBoxRequest();
    public OpenBoxPacket()
    {
        pktType = 85;
    }
}

/// <summary>
/// Tower codes run 90 to 99; 94 and 95 are not taken by any class shown here.
/// </summary>
public class GetTowerMainPacket : BasePacket
{
    public GetTowerMainRequest data = new GetTowerMainRequest();
    public GetTowerMainPacket()
    {
        pktType = 90;
    }
}
public class AtkTowerPacket : BasePacket
{
    public AtkTowerRequest data = new AtkTowerRequest();
    public AtkTowerPacket()
    {
        pktType = 91;
    }
}
public class RecTowerRewardPacket : BasePacket
{
    public RecTowerRewardRequest data = new RecTowerRewardRequest();
    public RecTowerRewardPacket()
    {
        pktType = 92;
    }
}
public class ResetTowerPacket : BasePacket
{
    public ResetTowerRequest data = new ResetTowerRequest();
    public ResetTowerPacket()
    {
        pktType = 93;
    }
}
public class RecTowerEventPacket : BasePacket
{
    public RecTowerEventRequest data = new RecTowerEventRequest();
    public RecTowerEventPacket()
    {
        pktType = 96;
    }
}
public class ModifyDifficultyPacket : BasePacket
{
    public ModifyDifficultyRequest data = new ModifyDifficultyRequest();
    public ModifyDifficultyPacket()
    {
        pktType = 97;
    }
}
public class GetCheerListPacket : BasePacket
{
    public GetCheerListRequest data = new GetCheerListRequest();
    public GetCheerListPacket()
    {
        pktType = 98;
    }
}
public class GetTowerEnemyPacket : BasePacket
{
    public GetTowerEnemyRequest data = new GetTowerEnemyRequest();
    public GetTowerEnemyPacket()
    {
        pktType = 99;
    }
}


/// <summary>
/// Soul battle state and expedition requests share the contiguous block 280 to 283.
/// </summary>
public class ChangeSoulBattleStatePacket : BasePacket
{
    public ChangeSoulBattleStateRequest data = new ChangeSoulBattleStateRequest();
    public ChangeSoulBattleStatePacket()
    {
        pktType = 280;
    }
}
public class StartExpeditionPacket : BasePacket
{
    public StartExpeditionRequest data = new StartExpeditionRequest();
    public StartExpeditionPacket()
    {
        pktType = 281;
    }
}
public class CompleteExpeditionPacket : BasePacket
{
    public CompleteExpeditionRequest data = new CompleteExpeditionRequest();
    public CompleteExpeditionPacket()
    {
        pktType = 282;
    }
}
public class CancelExpeditionPacket : BasePacket
{
    public CancelExpeditionRequest data = new CancelExpeditionRequest();
    public CancelExpeditionPacket()
    {
        pktType = 283;
    }
}
/// <summary>
/// This is code 62, part of the stage block at 60 to 65, though it is declared here.
/// </summary>
public class BattleFinishRequestPacket : BasePacket
{
    public BattleFinishRequest data = new BattleFinishRequest();
    public BattleFinishRequestPacket()
    {
        pktType = 62;
    }
}
