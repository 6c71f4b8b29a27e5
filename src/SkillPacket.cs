/*
 * Holds the item, energy, equipment and refactor requests, plus a matrix save. Every class
 * subclasses BasePacket and sets its opcode in the constructor. All except SaveMatrixPacket also
 * build a proto request in data, and none of them shares state with another.
 */
using com.torlebex.xxjn.proto;

/// <summary>
/// 技能培养骑兵信息相关
///</summary>
public class UseItemPacket : BasePacket
{
    public UseItemRequest data = new UseItemRequest();
    public UseItemPacket()
    {
        pktType = Opcodes.REQUEST_USEITEM;
    }
}
public class SellItemPacket : BasePacket
{
    public SellItemRequest data = new SellItemRequest();
    public SellItemPacket()
    {
        pktType = Opcodes.REQUEST_SELLITEM;
    }
}
public class UseEnergyPacket : BasePacket
{
    /// <summary>
    /// Unlike BuyEnergyPacket among the role packets, this one takes UseEnergyDrugRequest.
    /// </summary>
    public UseEnergyDrugRequest data = new UseEnergyDrugRequest();
    public UseEnergyPacket()
    {
        pktType = Opcodes.REQUEST_USEENERGY;
    }
}
public class EquipStoneTransformPacket : BasePacket
{
    public EquipStoneTransformRequest data = new EquipStoneTransformRequest();
    public EquipStoneTransformPacket()
    {
        // The opcode for the stone transform is REQUEST_EQUIPSTONEEXCHAGE as spelled, so search
        // with that name.
        pktType = Opcodes.REQUEST_EQUIPSTONEEXCHAGE;
    }
}


/// <summary>
/// 加技能相关
///</summary>
public class SaveMatrixPacket : BasePacket
{
    /// <summary>
    /// SaveMatrixPacket declares no data field, so it holds no request object of its own and
    /// carries only REQUEST_SAVEMATRIX.
    /// </summary>
    public SaveMatrixPacket() {
        pktType = Opcodes.REQUEST_SAVEMATRIX;
    }
}

/// <summary>
/// 穿装备相关
///</summary>
public class DressEquipPacket : BasePacket
{
    public DressEquipRequest data = new DressEquipRequest();
    public DressEquipPacket()
    {
        pktType = Opcodes.REQUEST_DRESSEQUIP;
    }
}


public class UpEquipLvPacket : BasePacket
{
    public UpEquipLvRequest data = new UpEquipLvRequest();
    public UpEquipLvPacket()
    {
        pktType = Opcodes.REQUEST_UPEQUIPLVR;
    }
}

public class OneKeyEquipPacket : BasePacket
{
    public OneKeyEquipRequest data = new OneKeyEquipRequest();
    public OneKeyEquipPacket()
    {
        pktType = Opcodes.REQUEST_ONEKEYDRESS;
    }
}
public class OneKeyRemoveEquipPacket : BasePacket
{
    /// <summary>
    /// The class says Remove while the proto type says Uninstall; OneKeyUninstallRequest is the
    /// name to search for.
    /// </summary>
    public OneKeyUninstallRequest data = new OneKeyUninstallRequest();
    public OneKeyRemoveEquipPacket()
    {
        pktType = Opcodes.REQUEST_ONEKEYREMOVE;
    }
}
public class OneKeyStrengthenPacket : BasePacket
{
    public OneKeyStrengthenRequest data = new OneKeyStrengthenRequest();
    public OneKeyStrengthenPacket()
    {
        pktType = Opcodes.REQUEST_ONEKEYSTRENTH;
    }
}

public class RefactorPreparedPacket : BasePacket
{
    public RefactorPreparedRequest data = new RefactorPreparedRequest();
    public RefactorPreparedPacket()
    {
        pktType = Opcodes.REQUEST_REFACTOR_PREPARED;
    }
}
