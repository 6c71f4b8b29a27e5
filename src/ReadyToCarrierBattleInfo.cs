/*
 * Fills one side's carrier info card from `carrierData`, then animates any stat that changes
 * during electronic warfare. `initView` writes the name, level, five rounded stat labels, the
 * icon, the special skill text and the equipment slots, and stores each stat as an int.
 * `ShowChangeLableNumber` later compares the current data with those stored ints. It tweens only
 * the labels whose value differs, updates the stored values, and adds a debuff entry when the
 * effect was won. `carrierData` must be assigned before `Start`, because `initView` reads it at
 * once.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using DG.Tweening;
public class ReadyToCarrierBattleInfo : MonoBehaviour 
{
    /// <summary>
    /// Assigned by the owning panel in its `Awake`, and assigned again before each
    /// `ShowChangeLableNumber` call so the comparison reads the ship's latest values.
    /// </summary>
    public MotherShipData carrierData;  //母舰数据
    public float waitTime;
    public UILabel carrierNameLab;  //母舰名字
    public UILabel carrierLevelLab;  /// 母舰等级
    public UILabel carrierFireLab;  //空战火力
    public UILabel landFireLab;  //陆战火力
    public UILabel electronicLab;  //电子战强度
    public UILabel antiInterferenceLab;  //抗干扰强度
    public UILabel carrierSkillLab;  //母舰技能
    public UILabel energyRecoveryLab;    //能量恢复
    public GameObject electronEquipOn;//存在OnECM装备
    public GameObject electronEquipOff; //不存在OnECM装备
    public UI2DSprite carrierIcon;  //母舰头像
    public CarrierEquipSlot[] carrierEquips;
    public UIGrid debuffGrid;
    
    /// <summary>
    /// Integer snapshots of the shown stats, taken in `initView` and moved forward in
    /// `ShowChangeLableNumber`; they are the baseline that decides which labels animate.
    /// </summary>
    private int nCarrierFire;
    private int nLandFire;
    private int nElectronic;
    private int nAntiInterference;
    private int nEnergyRecovery;

    void Start() 
    {
        initView();  // 初始化母舰信息UI
    }

    /// <summary>
    /// 初始化母舰信息UI
    /// </summary>
    public void initView()
    {
        carrierNameLab.text = carrierData.shipName;
        // The level text is built by filling the `FLEET_LEVEL_MARK` template with the ship level.
        carrierLevelLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText((int)Error_code.FLEET_LEVEL_MARK), carrierData.shipLevel.ToString());
        //存在OnEcm装备
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge() && carrierData.EcmShipEquips != null && carrierData.EcmShipEquips.Count > 0)
        {
            electronEquipOn.SetActive(true);
            electronEquipOff.SetActive(false);
        }
        else
        {
            //不存在OnEcm装备
            electronEquipOff.SetActive(true);
            electronEquipOn.SetActive(false);
        }
        
        // "f0" rounds to a whole number for display only.
        carrierFireLab.text = carrierData.GetProp<float>(ShipProp.atkShipPower).Value.ToString("f0");
        landFireLab.text = carrierData.GetProp<float>(FightProp.atk).Value.ToString("f0");
        electronicLab.text = carrierData.GetProp<float>(ShipProp.ecm).Value.ToString("f0");
        antiInterferenceLab.text = carrierData.GetProp<float>(ShipProp.resistEcm).Value.ToString("f0");
        energyRecoveryLab.text = carrierData.moralRecover.ToString("f0");
        // The cast truncates while the labels round, so 12.7 shows as "13" but is stored as 12;
        // later comparisons use the same cast, so they stay consistent with this snapshot.
        nCarrierFire = (int)carrierData.GetProp<float>(ShipProp.atkShipPower).Value;
        nLandFire = (int)carrierData.GetProp<float>(FightProp.atk).Value;
        nElectronic = (int)carrierData.GetProp<float>(ShipProp.ecm).Value;
        nAntiInterference = (int)carrierData.GetProp<float>(ShipProp.resistEcm).Value;
        nEnergyRecovery = (int)carrierData.moralRecover;
        GameTools.ShowMotherShipPicIcon(carrierIcon, carrierData.shipId);
        
        // special_skill 0 means the ship has no special skill; any other value is a key into the
        // ship buff pool, whose description fills the skill label.
        var shipCfg = GameMain.Instance.staticDataPool.configShipPool._datapool.Find(t=>t.id == carrierData.shipId);
        if (shipCfg.special_skill != 0)
        {
            carrierSkillLab.gameObject.SetActive(true);
            cfg_ship_buff buffData = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[shipCfg.special_skill];
            carrierSkillLab.text = buffData.des;
        }
        else
        {
            carrierSkillLab.gameObject.SetActive(false);
        }
        //将当前母舰装备进行填充
        for (int i=0;i< carrierEquips.Length;i++)
        {
            CarrierEquipSlot carrierSlot = carrierEquips[i];
            CfgShipVo shipVo = Singleton<StaticDataPool>.Instance.configShipPool._datapool.Find(x => x.id == carrierData.shipId);
            int equipqulity = shipVo.GetEquipSlotState(i);
            // A state of 0 hides the slot; any other state is passed to the slot with the
            // equipment id.
            if (equipqulity == 0)//进来的时候还没升级时是0为关闭装备
            {
                carrierSlot.gameObject.SetActive(false);
            }
            else
            {
                carrierSlot.InitModel(new object[] { equipqulity , carrierData.shipEquipId[i] });
            }
            
        }
    }



    /// <summary>
    /// 数值发生改变时对应播放发生变化的数值
    /// </summary>
    public void ShowChangeLableNumber(ShipFightCtrl.EcmEffectData data)
    {
        // All five stats follow one pattern: compare the current truncated value with the stored
        // one; if they differ, recolour the label, tween from stored to current, then store the
        // current value. For example, stored 40 and current 32 tweens 40→32 and stores 32, so a
        // later call reacts only to further changes.
        if(nCarrierFire != (int)carrierData.GetProp<float>(ShipProp.atkShipPower).Value)
        {
            carrierFireLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nCarrierFire, (int)carrierData.GetProp<float>(ShipProp.atkShipPower).Value, carrierFireLab);
            nCarrierFire = (int)carrierData.GetProp<float>(ShipProp.atkShipPower).Value;
        }

        if(nLandFire != (int)carrierData.GetProp<float>(FightProp.atk).Value)
        {
            landFireLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nLandFire, (int)carrierData.GetProp<float>(FightProp.atk).Value, landFireLab);
            nLandFire = (int)carrierData.GetProp<float>(FightProp.atk).Value;
        }

        if(nElectronic != (int)carrierData.GetProp<float>(ShipProp.ecm).Value)
        {
            electronicLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nElectronic, (int)carrierData.GetProp<float>(ShipProp.ecm).Value, electronicLab);
            nElectronic = (int)carrierData.GetProp<float>(ShipProp.ecm).Value;
        }

        if(nAntiInterference != (int)carrierData.GetProp<float>(ShipProp.resistEcm).Value)
        {
            antiInterferenceLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nAntiInterference, (int)carrierData.GetProp<float>(ShipProp.resistEcm).Value, antiInterferenceLab);
            nAntiInterference = (int)carrierData.GetProp<float>(ShipProp.resistEcm).Value;
        }

        if (nEnergyRecovery != (int)carrierData.moralRecover)
        {
            energyRecoveryLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nEnergyRecovery, (int)carrierData.moralRecover, energyRecoveryLab);
            nEnergyRecovery = (int)carrierData.moralRecover;
        }
        // Runs on every call, whether or not any stat changed.
        ShowDianZiZhanDebuff(data);
    }

    /// <summary>
    /// Adds a `NumberAnimation` to the label on first use and reuses it afterwards; callers pass
    /// the stored value first and the new value second.
    /// </summary>
    private void PlayNumberAnamiaton(int nowAmount, int oldAmount, UILabel target)
    {
        NumberAnimation num = target.GetComponent<NumberAnimation>();
        if (num == null)
        {
            num = target.gameObject.AddComponent<NumberAnimation>();
        }
        num.Play(nowAmount, oldAmount, new Color(255, 255, 255));
    }

    /// <summary>
    /// 电子战结束后debuff表现
    /// </summary>
    private void ShowDianZiZhanDebuff(ShipFightCtrl.EcmEffectData data)
    {
        // Only a won effect adds an entry; each win creates a new debuff item under `debuffGrid`,
        // so entries build up across rounds, and `Reposition` lays them out again.
        if (data.isWin)
        {
            string prefabPath = GameTools.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.ShipEquipDeBuffGrid);
            GameObject item = GameTools.AddChildInitialize(debuffGrid.gameObject, prefabPath, ".prefab",
                                                      CyraNia.Resource.ResourceType.ASSET);
            SideType side;
            // leftOrRight false maps to `SideType.Left`, true to `SideType.Right`.
            if (data.leftOrRight == false)
                side = SideType.Left;
            else
                side = SideType.Right;
            // `InitModel` expects the arguments in this order: side, ECM type, ECM id, strength.
            item.GetComponent<ShipFigthScene_BebuffGrid>().InitModel(new object[] { side, data.ecmInfo.ecmType, data.ecmInfo.ecmid, data.ecmInfo.strength });
            debuffGrid.Reposition();
        }
    }
}
