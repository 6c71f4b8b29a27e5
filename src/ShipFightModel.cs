/*
 * Tracks a carrier battle turn. CurLeft selects the acting side, and the current and enemy
 * properties resolve ship data from the shared fight data. The per-side ECM index picks the acting
 * equip. The config asset loads on first access and is cached, and Init resets the turn to the
 * left side.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class ShipFightModel : Singleton<ShipFightModel>
{
    private ShipFightConfig _shipFightConfig;

    public bool leftFinish = false, rightFinish = false;

    public bool CurLeft;

    public int left_ecmequip_index = 0, right_ecmequip_index = 0;

    public int IsLeftShipFireWin = 0;

    public CarrierBattleResult carrierBattleResult;

    public cfg_ship_fight ship_fight_rule;

    public int selfShipLockSkillNum = 0;
    public int enemyShipLockSkillNum = 0;

    public ShipFightModel() { }

    public ShipFightConfig shipFightConfig
    {
        get
        {
            if (_shipFightConfig == null)
            {
                // Loaded once and kept; a null result is retried on the next read.
                _shipFightConfig = GameTools.LoadAsset<ShipFightConfig>("UI/Mujian/ShipBattleConfig", ".asset", CyraNia.Resource.ResourceType.ASSET, false);
            }

            return _shipFightConfig;
        }
    }

    public MotherShipData letfShipData
    {
        get { return GameMain.Instance.dataPool.shareFightData.leftMotherShip; }
    }

    public MotherShipData rightShipData
    {
        get { return GameMain.Instance.dataPool.shareFightData.rightMotherShip; }
    }

    public MotherShipData curShipData
    {
        get { return CurLeft ? letfShipData : rightShipData; }
    }

    public int curEquipIndex
    {
        get { return CurLeft ? left_ecmequip_index : right_ecmequip_index; }
    }

    public MotherShipData.ShipEquipData.ECMInfo curEcmInfo
    {
        // The equip index is 1-based here, so index 1 reads element 0. The 0 set by Init must be
        // replaced before this is read.
        get { return curShipData.EcmShipEquips[curEquipIndex - 1].ecmInfos; }
    }

    public MotherShipData enemyShipData
    {
        get { return CurLeft ? rightShipData : letfShipData; }
    }

    public void Init()
    {
        CurLeft = true;
        left_ecmequip_index = 0;
        right_ecmequip_index = 0;
        leftFinish = false;
        rightFinish = false;
    }

    public bool NeedECMJudge()
    {
        // ECM judgement is needed when either side has at least one ECM equip; a null list counts
        // as none.
        return (letfShipData.EcmShipEquips != null && letfShipData.EcmShipEquips.Count > 0)
            || (rightShipData.EcmShipEquips != null && rightShipData.EcmShipEquips.Count > 0);
    }
}
