/*
 * Defines one request packet per boss action. Each class subclasses BasePacket, builds its own
 * proto request in the public data field and sets pktType to a matching opcode in its constructor.
 * The constructor body runs after the BasePacket constructor, so this assignment is the pktType
 * the object keeps. The classes share no state, and nothing here requires them to be built in any
 * order.
 */
using com.torlebex.xxjn.proto;
public class BossGetBossMainPacket : BasePacket
{
    /// <summary>
    /// The field initializer creates the request, so data is non-null as soon as the packet exists;
    /// the field stays public and writable and can be replaced whole.
    /// </summary>
    public GetBossMainRequest data = new GetBossMainRequest();
    public BossGetBossMainPacket()
    {
        pktType = Opcodes.REQUEST_BOSS_GET_BOSSMAIN;
    }
}
public class BossInspirePacket : BasePacket
{
    public InspireRequest data = new InspireRequest();
    public BossInspirePacket()
    {
        pktType = Opcodes.REQUEST_BOSS_INSPIRE;
    }
}
public class BossPeekPacket : BasePacket
{
    public PeekRequest data = new PeekRequest();
    public BossPeekPacket()
    {
        pktType = Opcodes.REQUEST_BOSS_PEEK;
    }
}

public class BossPeekFinishPacket : BasePacket
{
    public PeekFinishRequest data = new PeekFinishRequest();
    public BossPeekFinishPacket()
    {
        pktType = Opcodes.REQUEST_BOSS_PEEKFINISH;
    }
}

public class BossClearReviveCdPacket : BasePacket
{
    public ClearReviveCdRequest data = new ClearReviveCdRequest();
    public BossClearReviveCdPacket()
    {
        pktType = Opcodes.REQUEST_BOSS_CLEARREVIVECD;
    }
}
public class BossAccelerationReviveCdPacket : BasePacket
{
    public AccelerationReviveCdRequest data = new AccelerationReviveCdRequest();
    public BossAccelerationReviveCdPacket()
    {
        pktType = Opcodes.REQUEST_BOSS_ACCELERATIONREVIVECD;
    }
}
public class BossPickPrizePacket : BasePacket
{
    public PickPrizeRequest data = new PickPrizeRequest();
    public BossPickPrizePacket()
    {
        pktType = Opcodes.REQUEST_BOSS_PICKPRIZE;
    }
}
public class BossExitPacket : BasePacket
{
    public ExitRequest data = new ExitRequest();
    public BossExitPacket()
    {
        pktType = Opcodes.REQUEST_BOSS_EXIT;
    }
}
/// <summary>
/// BossStateAndTime, BossRetentionInfo and BossPickPrizeReceive drop the Packet suffix but are
/// built the same way, so find them by base type rather than by name.
/// </summary>
public class BossStateAndTime : BasePacket
{
    public GetWBStateAndTimeRequest data = new GetWBStateAndTimeRequest();
    public BossStateAndTime()
    {
        pktType = Opcodes.REQUEST_BOSS_STATEANDTIME;
    }
}
public class BossRetentionInfo: BasePacket
{
    public GetRetentionInfoRequest data = new GetRetentionInfoRequest();
    public BossRetentionInfo()
    {
        pktType = Opcodes.REQUEST_BOSS_RETENTIONINFO;
    }
}
public class BossPickPrizeReceive : BasePacket
{
    public PickPrizeReceiveRequest data = new PickPrizeReceiveRequest();
    public BossPickPrizeReceive()
    {
        pktType = Opcodes.REQUEST_BOSS_PICKPRIZERECEIVE;
    }
}
