using com.torlebex.xxjn.proto;


/// <summary>
/// Faction war requests take the contiguous codes 500 to 507.
/// </summary>
public class MilitaryAddMilitaryNumPacket : BasePacket
{
    public AddMilitaryNumRequest data = new AddMilitaryNumRequest();
    public MilitaryAddMilitaryNumPacket()
    {
        pktType = 500;
    }
}
public class MilitaryGetForcesWarMainPacket : BasePacket
{
    public GetForcesWarMainRequest data = new GetForcesWarMainRequest();
    public MilitaryGetForcesWarMainPacket()
    {
        pktType = 501;
    }
}
public class MilitaryGetForcesWarAttackTargetPacket : BasePacket
{
    public GetForcesWarAttackTargetRequest data = new GetForcesWarAttackTargetRequest();
    public MilitaryGetForcesWarAttackTargetPacket()
    {
        pktType = 502;
    }
}
public class MilitaryForcesWarAttackPacket : BasePacket
{
    public ForcesWarAttackRequest data = new ForcesWarAttackRequest();
    public MilitaryForcesWarAttackPacket()
    {
        pktType = 503;
    }
}
public class MilitaryForcesWarBattleFinishPacket : BasePacket
{
    public ForcesWarBattleFinishRequest data = new ForcesWarBattleFinishRequest();
    public MilitaryForcesWarBattleFinishPacket()
    {
        pktType = 504;
    }
}
public class MilitaryForcesWarScoreRankRequestPacket : BasePacket
{
    public ForcesWarScoreRankRequest data = new ForcesWarScoreRankRequest();
    public MilitaryForcesWarScoreRankRequestPacket()
    {
        pktType = 505;
    }
}
public class MilitaryBuyMilitaryPacket : BasePacket
{
    public BuyMilitaryNumRequest data = new BuyMilitaryNumRequest();
    public MilitaryBuyMilitaryPacket()
    {
        pktType = 506;
    }
}
public class GetMilitaryEnemyPacket : BasePacket
{
    public GetMilitaryEnemyRequest data = new GetMilitaryEnemyRequest();

    public GetMilitaryEnemyPacket()
    {
        pktType = 507;
    }
}
