/*
 * Declares the military and forces-war request packets, from raising and buying the military count
 * through the war panel, attacks, battle finish, score rank and enemy lookup. Each class is a
 * BasePacket subclass with a new proto request in data and one opcode set in its constructor. The
 * classes share no state, and nothing here requires them to be built in any order.
 */
using com.torlebex.xxjn.proto;


public class MilitaryAddMilitaryNumPacket : BasePacket
{
    public AddMilitaryNumRequest data = new AddMilitaryNumRequest();
    public MilitaryAddMilitaryNumPacket()
    {
        pktType = Opcodes.REQUEST_ADD_MILITARY_NUM;
    }
}
public class MilitaryGetForcesWarMainPacket : BasePacket
{
    public GetForcesWarMainRequest data = new GetForcesWarMainRequest();
    public MilitaryGetForcesWarMainPacket()
    {
        pktType = Opcodes.REQUEST_GET_FORCES_WAR_MAIN;
    }
}
public class MilitaryGetForcesWarAttackTargetPacket : BasePacket
{
    public GetForcesWarAttackTargetRequest data = new GetForcesWarAttackTargetRequest();
    public MilitaryGetForcesWarAttackTargetPacket()
    {
        pktType = Opcodes.REQUEST_GET_FORCES_WAR_ATTACK_TARGET;
    }
}
public class MilitaryForcesWarAttackPacket : BasePacket
{
    public ForcesWarAttackRequest data = new ForcesWarAttackRequest();
    public MilitaryForcesWarAttackPacket()
    {
        pktType = Opcodes.REQUEST_FORCES_WAR_ATTACK;
    }
}
/// <summary>
/// Finishing a forces-war battle has its own request and opcode, separate from
/// BattleFinishRequestPacket among the flow packets.
/// </summary>
public class MilitaryForcesWarBattleFinishPacket : BasePacket
{
    public ForcesWarBattleFinishRequest data = new ForcesWarBattleFinishRequest();
    public MilitaryForcesWarBattleFinishPacket()
    {
        pktType = Opcodes.REQUEST_FORCES_WAR_BATTLE_FINISH;
    }
}
public class MilitaryForcesWarScoreRankRequestPacket : BasePacket
{
    public ForcesWarScoreRankRequest data = new ForcesWarScoreRankRequest();
    public MilitaryForcesWarScoreRankRequestPacket()
    {
        pktType = Opcodes.REQUEST_FORCES_WAR_SCORE_RANK;
    }
}
/// <summary>
/// The class name says BuyMilitary, but it carries BuyMilitaryNumRequest under
/// REQUEST_BUY_MILITARY_NUM, the purchase counterpart of AddMilitaryNumRequest in the first class
/// here.
/// </summary>
public class MilitaryBuyMilitaryPacket : BasePacket
{
    public BuyMilitaryNumRequest data = new BuyMilitaryNumRequest();
    public MilitaryBuyMilitaryPacket()
    {
        pktType = Opcodes.REQUEST_BUY_MILITARY_NUM;
    }
}
public class GetMilitaryEnemyPacket : BasePacket
{
    public GetMilitaryEnemyRequest data = new GetMilitaryEnemyRequest();

    public GetMilitaryEnemyPacket()
    {
        pktType = Opcodes.REQUEST_GET_MILITARY_ENEMY;
    }
}
