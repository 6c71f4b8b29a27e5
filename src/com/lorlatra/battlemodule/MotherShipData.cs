/*
 * Builds one mothership's battle state, either from a proto ShipUnit or from a config ship id and
 * a skill id array, and keeps its combat values in the PropertyMgr store through AddProp and
 * GetProp. Equipment ids become ShipEquipData entries whose ship buff config marks each as ECM,
 * resist-ECM or ZhiYuan; ZhiYuan bonuses reach heroes through AdJustProp. Incoming interference is
 * recorded with BeAddEcmInfo and applied with AdjustAfterEcm. That method scales this ship's
 * properties and skills, its heroes and soldiers, or moves morale recovery between it and the
 * opposing ship in the shared fight data. Morale, mode and the selected skill sit behind setters
 * or methods that fire the matching callbacks.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn;
using System.Linq;
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 母船基础数据
    /// </summary>
    [System.Serializable]
    public class MotherShipData:PropertyMgr
    {
        public int shipId;                      //母船id
        public int shipLevel;                   //母船等级
        public int shipStar;                    //母船星级
        public string shipName;
        public float curMoralLimit;             //上限
        /// <summary>
        /// Backing field of curMorale. Assigning it directly skips the clamp to 0..curMoralLimit
        /// and the moralChangedSignal call.
        /// </summary>
        public float _curMorale;                //当前士气量
        /// <summary>
        /// AdjustAfterEcm changes this speed. moralRecover starts at the same value, and the ECM
        /// code here never touches it.
        /// </summary>
        public float curMoralRecover;           //母船当前士气恢复速度
        public float moralRecover;              //母船士气恢复速度  

        /// <summary>
        /// 母船技能key:技能位置value:skillData
        /// </summary>
        public MotherShipSkillDataV2[] skills;
        /// <summary>
        /// Backing field of curMotherShipMode. Assigning it directly skips
        /// switchMotherShipModeSignal.
        /// </summary>
        public GameDataManager.CurMotherShipMode _curMotherShipMode;             //当前模式
        /// <summary>
        /// SetCurMotherShipSkill and ClearCurMotherShipSkill change this and fire setCurSkillSignal
        /// and clearCurSkillSignal.
        /// </summary>
        public MotherShipSkillDataV2 curSelectMotherShipSkill;                   //当前选择技能

        /// <summary>
        /// The curMotherShipMode setter calls this with (old mode, new mode).
        /// </summary>
        public Callback<GameDataManager.CurMotherShipMode, GameDataManager.CurMotherShipMode> switchMotherShipModeSignal;           //切换载具模式
        /// <summary>
        /// The curMorale setter calls this with (old morale, new clamped morale).
        /// </summary>
        public Callback<float, float> moralChangedSignal;          //士气变化
        public Callback<SkillDataV2> setCurSkillSignal;             //设置技能
        public Callback<SkillDataV2> clearCurSkillSignal;           //清空技能

        /// <summary>
        ///存储战舰装备的Id 
        /// </summary>
        public List<int> shipEquipId;
        /// <summary>
        /// 存储战舰装备的数据
        /// </summary>
        public List<ShipEquipData> shipEquips;

        /// <summary>
        /// 电子战装备
        /// </summary>
        public List<ShipEquipData> EcmShipEquips;

        /// <summary>
        /// 抗干扰装备
        /// </summary>
        public List<ShipEquipData> ResistEcmShipEquips;

        /// <summary>
        /// 电子战 干扰信息
        /// </summary>
        public Dictionary<ShipEquipBuffType, List<ShipEquipData.ECMInfo>> EcmInfos = new Dictionary<ShipEquipBuffType, List<ShipEquipData.ECMInfo>>();

        /// <summary>
        /// 生成真实数据的
        /// </summary>
        /// <param name="shipUnit"></param>
        /// <param name="sideType"></param>
        public MotherShipData(com.torlebex.xxjn.proto.ShipUnit shipUnit, SideType sideType)
        {
            // Order matters in this constructor. side_Type is added before sideType is read for
            // the mode. curMoralLimit is set before curMorale, because the morale setter clamps to
            // the limit, which is still 0 earlier, and morale would then be stored as 0. The
            // callback fields are still null here, so no signal fires during construction.
            shipId = shipUnit.id;
            JNDebugger.Debugger.Log(" this.shipId  " + shipId+" sideType "+sideType);
            // The ship id must be present in the config pool, since quality, name, damage_type and
            // morale_max are read from the match with no null check.
            CfgShipVo motherShipVo = GameMain.Instance.staticDataPool.configShipPool._datapool.Find(t => t.id == shipId);
            shipLevel = shipUnit.level;
            shipStar = motherShipVo.quality;
            shipName = motherShipVo.name;
            //电子装备
            shipEquips = new List<ShipEquipData>();
            int curIndex = 0;
            System.Text.StringBuilder tempSb= new System.Text.StringBuilder();
            shipEquipId = shipUnit.equipId;
            // A zero id is an empty slot and gets no ShipEquipData, while shipEquipId keeps the
            // zeros.
            foreach (var item in shipUnit.equipId)
            {
                tempSb.Append(item + ":");
                if (item!=0)
                {
                    shipEquips.Add(new ShipEquipData(curIndex, item));
                }
            }
            EcmShipEquips = new List<ShipEquipData>();
            // Both subsets are taken once, from the flags each ShipEquipData set in its own
            // constructor. An equip lands in at most one of them.
            EcmShipEquips.AddRange(shipEquips.Where(t => t.IsEcm));

            ResistEcmShipEquips =new List<ShipEquipData>();
            ResistEcmShipEquips.AddRange(shipEquips.Where(t => t.IsResistEcm));

            //初始化数据
            AddProp(BaseFightProp.side_Type, sideType);
            // damage_type 0 maps to ShuXingType.All, and any other value maps to ShuXingType.Ship.
            AddProp<ShuXingType>(BaseFightProp.shuXing_Type, motherShipVo.damage_type == 0 ? ShuXingType.All : ShuXingType.Ship);
            // Only a Right-side ship in a BATTLE_ECTYPE battle has SystemDataContant.defShipPower
            // subtracted from its atkShipPower.
            if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType==com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE&&sideType==SideType.Right)
            {
                AddProp(ShipProp.atkShipPower, Formula.GetAtkShipPower(shipId, shipLevel, shipEquips.Select(t => t.shipEquipId).ToList())-SystemDataContant.defShipPower);
            }
            else
            {
                AddProp(ShipProp.atkShipPower, Formula.GetAtkShipPower(shipId, shipLevel, shipEquips.Select(t => t.shipEquipId).ToList()));
            }
            // Each formula receives the ids of the non-zero equipment slots only.
            AddProp(FightProp.atk, Formula.GetAtkPower(shipId, shipLevel,shipEquips.Select(t=>t.shipEquipId).ToList()));
            AddProp(ShipProp.ecm, Formula.GetECM(shipId, shipLevel, shipEquips.Select(t => t.shipEquipId).ToList()));
            AddProp(ShipProp.resistEcm, Formula.GetResistECM(shipId, shipLevel, shipEquips.Select(t => t.shipEquipId).ToList()));

            curMoralLimit = (float)motherShipVo.morale_max;
            curMorale = shipUnit.morale;
            // Both recovery fields start from the same Recover result.
            curMoralRecover = Formula.Recover(shipId, shipLevel, shipEquips.Select(t => t.shipEquipId).ToList());
            moralRecover = Formula.Recover(shipId, shipLevel, shipEquips.Select(t => t.shipEquipId).ToList());

            System.Text.StringBuilder tempSb2 = new System.Text.StringBuilder();
            // skills[i] holds the skill at position i + 1, so positions run 1..n in ShipUnit
            // order, and each skill keeps its level from the ShipUnit.
            skills = new MotherShipSkillDataV2[shipUnit.skill.Count];
            for (int i = 0; i < shipUnit.skill.Count; i++)
            {
                tempSb2.Append((i + 1) + " skillid " + shipUnit.skill[i].id + ":");
                skills[i] = new MotherShipSkillDataV2((i + 1), shipUnit.skill[i].id, shipUnit.skill[i].level);
            }

            // The Right side is always auto. The Left side is auto in BATTLE_ARENA and otherwise
            // follows gameData.bAutoPlay.
            if (this.sideType==SideType.Right)
            {
                curMotherShipMode = GameDataManager.CurMotherShipMode.auto;
            }
            else
            {
                if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_ARENA)
                {
                    curMotherShipMode = GameDataManager.CurMotherShipMode.auto;
                }
                else
                {
                    curMotherShipMode = Singleton<GameDataManager>.Instance.gameData.bAutoPlay;
                }
            }
        }



        /// <summary>
        /// 生成假数据
        /// </summary>
        /// <param name="shipId"></param>
        /// <param name="skill_ids"></param>
        /// <param name="sideType"></param>
        public MotherShipData(int shipId, int[] skill_ids, SideType sideType)
        {
            // Builds a level 1 ship from config values and skill ids, with every skill at level 1.
            // It adds no atkShipPower, ecm or resistEcm properties and leaves shipEquips,
            // EcmShipEquips and ResistEcmShipEquips unassigned.
            this.shipId = shipId;
           JNDebugger.Debugger.Log( " shipId " + shipId);
            CfgShipVo motherShipVo = GameMain.Instance.staticDataPool.configShipPool._datapool.Find(t => t.id == shipId);
            shipLevel=1;
            shipStar =motherShipVo.quality;
            shipName = motherShipVo.name;
            AddProp<ShuXingType>(BaseFightProp.shuXing_Type, motherShipVo.damage_type == 0 ? ShuXingType.All : ShuXingType.Ship);
            // Attack is config atk times the role level, so atk 50 at role level 10 gives 500.
            AddProp<float>(FightProp.atk, (float)motherShipVo.atk * GameMain.Instance.dataPool.roleInfo.level);
            // The limit comes from SystemDataContant rather than the config, and it is set before
            // curMorale so the clamp uses it.
            curMoralLimit = SystemDataContant.curMotherShipMoraleLimit;
            curMorale = (float)motherShipVo.morale;
            curMoralRecover = (float)motherShipVo.morale_recover;
            moralRecover = (float)motherShipVo.morale_recover;
            skills = new MotherShipSkillDataV2[skill_ids.Length];
            for (int i = 0; i < skill_ids.Length; i++)
            {
                skills[i] = new MotherShipSkillDataV2(i + 1, skill_ids[i],1);
            }
            AddProp(BaseFightProp.side_Type, sideType);
            // The mode follows bAutoPlay for either side, with no arena or Right-side override.
            curMotherShipMode = Singleton<GameDataManager>.Instance.gameData.bAutoPlay;
        }

        /// <summary>
        /// Clamps into 0..curMoralLimit, then fires moralChangedSignal with the old and new values,
        /// even when nothing changed. For example, with limit 100 and morale 40, setting 130 stores
        /// 100 and signals (40, 100); setting -5 next stores 0 and signals (100, 0).
        /// </summary>
        public float curMorale
        {
            get { return _curMorale; }
            set
            {
                if (value > curMoralLimit)
                {
                    value = curMoralLimit;
                }
                if (value <0)
                {
                    value = 0;
                }
                float temp = _curMorale;
                _curMorale = value;
                if (moralChangedSignal != null)
                {
                    moralChangedSignal(temp,curMorale);
                }
            }
        }

        /// <summary>
        /// Read from the property store on every access, so side_Type must already have been added.
        /// </summary>
        public SideType sideType
        {
            get
            {
                SideType type= GetProp<SideType>(BaseFightProp.side_Type).Value;
                return type;
            }
        }

        /// <summary>
        /// Every assignment fires switchMotherShipModeSignal with (old, new), including an
        /// assignment of the current mode.
        /// </summary>
        public GameDataManager.CurMotherShipMode curMotherShipMode
        {
            get { return  _curMotherShipMode; }
            set
            {
                GameDataManager.CurMotherShipMode temp = _curMotherShipMode;
                _curMotherShipMode = value;
                if (switchMotherShipModeSignal != null)
                {
                    switchMotherShipModeSignal(temp, _curMotherShipMode);
                }
            }
        }


        /// <summary>
        /// 获取母船反给战机的干扰
        /// </summary>
        /// <param name="ecmInfo"></param>
        /// <returns></returns>
        public int GetSpecialResistEcm(ShipEquipData.ECMInfo ecmInfo)
        {
            // Sums addValue over resist-ECM equips whose resisEcmType equals ecmInfo.enemyType. It
            // returns 0 for a null or empty list or no match, and two matches with addValue 5 and
            // 3 give 8.
            int totalValue = 0;
            if (ResistEcmShipEquips != null && ResistEcmShipEquips.Count > 0)
            {
                foreach (var item in ResistEcmShipEquips)
                {
                    if (item.resistEcmInfos.resisEcmType==ecmInfo.enemyType)
                    {
                        totalValue += item.resistEcmInfos.addValue;
                    }
                }
                
            }
            return totalValue;
        }

        /// <summary>
        /// 被干扰记录加入
        /// </summary>
        public void BeAddEcmInfo(ShipEquipData.ECMInfo ecmInfo)
        {
            // Groups records by ecmType and creates each list on first use. The same record added
            // twice is stored twice.
            if (!EcmInfos.ContainsKey(ecmInfo.ecmType))
            {
                EcmInfos.Add(ecmInfo.ecmType,new List<ShipEquipData.ECMInfo>());
            }
            EcmInfos[ecmInfo.ecmType].Add(ecmInfo);
        }

        /// <summary>
        /// 被干扰之后调整
        /// </summary>
        /// <param name="ecmInfo"></param>
        public void AdjustAfterEcm(ShipEquipData.ECMInfo ecmInfo)
        {
            //这个是对方母船
            MotherShipData motherShipData = sideType == SideType.Left ? GameMain.Instance.dataPool.shareFightData.rightMotherShip : GameMain.Instance.dataPool.shareFightData.leftMotherShip;
            //这个是战机数据
            List<HeroData> heroDatas = sideType == SideType.Left ? GameMain.Instance.dataPool.shareFightData.leftHeros.Values.ToList() : GameMain.Instance.dataPool.shareFightData.rightHeros.Values.ToList();
            // The opposing ship comes from the other side of shareFightData, while heroes and
            // soldier groups come from this ship's side. Any side other than Left is treated as
            // Right.
            List<List<FightData>> solierDatas = sideType == SideType.Left ? GameMain.Instance.dataPool.shareFightData.leftSoliders.Values.ToList() : GameMain.Instance.dataPool.shareFightData.rightSoliders.Values.ToList();

            //用于计算0.1为单位的数据
            float temp = 0;
            //用于计算0.1为单位的数据2
            float temp2 = 0;
            //调整相关的数据
            switch (ecmInfo.ecmType)
            {
                // effectValue is divided by 1000, and atkShipPower is multiplied by 1 minus that,
                // floored at calShipFireMixLimit. For example, 200 gives 0.2, so power is
                // multiplied by max(0.8, limit). Each call multiplies again, so repeated records
                // compound.
                case ShipEquipBuffType.rong_LiYangXing:
                    temp += ecmInfo.effectValue;
                    temp = temp / 1000;
                    var atkShipPower = GetProp<float>(ShipProp.atkShipPower);
                    atkShipPower.Value = atkShipPower.Value * (UnityEngine.Mathf.Max(1 - temp, SystemDataContant.calShipFireMixLimit));
                    break;
                // Same scaling as above, applied to the atk property.
                case ShipEquipBuffType.rong_LiYangFa:
                    temp += ecmInfo.effectValue;
                    temp = temp / 1000;
                    var Atk = GetProp<float>(FightProp.atk);
                    Atk.Value = Atk.Value * (UnityEngine.Mathf.Max(1 - temp, SystemDataContant.calShipFireMixLimit));
                    break;
                // No division by 1000 here: this ship's curMoralRecover drops by effectValue, and
                // the opponent's drops by effectSelfValue.
                case ShipEquipBuffType.rong_MingZhongReducr:
                    temp += ecmInfo.effectValue;
                    temp2 += ecmInfo.effectSelfValue;
                    this.curMoralRecover -= temp;
                    motherShipData.curMoralRecover -= temp2;
                    break;
                // Moves effectValue of recovery speed from this ship to the opponent, so the total
                // stays the same.
                case ShipEquipBuffType.rong_MingZhongAdd:
                    temp += ecmInfo.effectValue;
                    this.curMoralRecover -= temp;
                    motherShipData.curMoralRecover += temp;
                    break;
                // Multiplies every skill's moralUse by 1 + effectValue / 1000, so a value of 100
                // raises each cost by 10%.
                case ShipEquipBuffType.rong_AddChengBen:
                    temp += ecmInfo.effectValue;
                    temp = temp / 1000;
                    foreach (var item in skills)
                    {
                        item.moralUse *= (1f + temp);
                    }
                    break;
                // Same factor as above, applied to each skill's triggerCd.
                case ShipEquipBuffType.rong_AddChongFu:
                    temp += ecmInfo.effectValue;
                    temp = temp / 1000;
                    foreach (var item in skills)
                    {
                        item.triggerCd *= (1f + temp);
                    }
                    break;
                // Every skill of every hero on this side has its triggerRate multiplied by 1 -
                // effectValue / 1000.
                case ShipEquipBuffType.rong_AddZhongBeiGail:
                    temp += ecmInfo.effectValue;
                    temp = temp / 1000;
                    foreach (var item in heroDatas)
                    {
                        foreach (var skill in item.skills)
                        {
                            skill.triggerRate *= (1f-temp);
                        }
                    }
                    break;
                // Subtracts effectValue / 1000 from curHuiFuAdd of each hero and of each soldier
                // in every group on this side. An ecmType without a case leaves everything
                // unchanged.
                case ShipEquipBuffType.rong_MinusHuifu:
                    temp += ecmInfo.effectValue;
                    temp = temp / 1000;
                    foreach (var item in heroDatas)
                    {
                        item.curHuiFuAdd -= temp;
                    }
                    foreach (var item in solierDatas)
                    {
                        foreach (var solierItem in item)
                        {
                            solierItem.curHuiFuAdd -= temp;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 设置当前选中的技能
        /// </summary>
        /// <param name="skilData"></param>
        public void SetCurMotherShipSkill(MotherShipSkillDataV2 skilData)
        {
            // Choosing the skill already selected (same skillId) returns with no signals.
            // Otherwise the old selection is cleared first, firing clearCurSkillSignal for it, and
            // only then is the new one stored and announced, so listeners see the clear before the
            // set.
            if ( this.curSelectMotherShipSkill !=null&& this.curSelectMotherShipSkill.skillId == skilData.skillId)
            {
                JNDebugger.Debugger.Log("same chose");
                return;
            }
            ClearCurMotherShipSkill();
            this.curSelectMotherShipSkill = skilData;
            if (this.setCurSkillSignal != null)
            {
                this.setCurSkillSignal(this.curSelectMotherShipSkill);
            }
        }

        /// <summary>
        /// The clear signal fires only when a skill was selected, but the field is reset to null
        /// either way.
        /// </summary>
        public void ClearCurMotherShipSkill()
        {
            if (this.clearCurSkillSignal != null && curSelectMotherShipSkill != null)
            {
                clearCurSkillSignal(curSelectMotherShipSkill);
            }
            curSelectMotherShipSkill = null;
        }

        /// <summary>
        /// Applies every equipment's ZhiYuan bonus to every hero. Bonuses are added onto current
        /// values, so calling this twice on the same heroes applies them twice.
        /// </summary>
        public void AdJustProp(List<HeroData> heroDatas)
        {
            for (int i = 0; i < heroDatas.Count; i++)
            {
                HeroData curHeroData = heroDatas[i];
                for (int j = 0; j < this.shipEquips.Count; j++)
                {
                    var curEquip = shipEquips[j];
                    curEquip.AdJustProp(curHeroData);
                }
            }
        }

        /// <summary>
        /// One equipment slot. Its buff config decides whether IsEcm, IsResistEcm or addRateValues
        /// is filled, and at most one of them is. All three stay empty when the config carries no
        /// ship buff.
        /// </summary>
        public class ShipEquipData
        {
            public int index;//0,1,2,3,4
            public int shipEquipId;
            public bool IsEcm;
            public ECMInfo ecmInfos;
            //抗干扰
            public bool IsResistEcm;
            public ResistECMInfo resistEcmInfos;
            public ZhiYuanInfo addRateValues;
            /// <summary>
            /// Only an equipment config whose effect1_type is 40 leads to a ship buff lookup, with
            /// effect1_number used as the buff id.
            /// </summary>
            public ShipEquipData(int index, int shipEquipId)
            {
                this.index = index;
                this.shipEquipId = shipEquipId;
                IsEcm = false;
                IsResistEcm = false;
                CfgShipEquipVo cfgShipEquipVo = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool[this.shipEquipId];
                if (cfgShipEquipVo.effect1_type==40)
                {
                    cfg_ship_buff cfg_Ship_Buff = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[cfgShipEquipVo.effect1_number];
                    ParseShipEquipBuffEffect(cfg_Ship_Buff);
                }
            }

            /// <summary>
            /// Adds a share of the hero's base stat to its current stat: base attack 200 with
            /// AddValue 0.05 adds 10 to curAttack. huiFuAdd instead gets AddValue itself, and
            /// equips without ZhiYuan info do nothing.
            /// </summary>
            public void AdJustProp(HeroData curHeroData)
            {
                if (addRateValues==null)
                {
                    return;
                }
                var addValue = this.addRateValues.AddValue;
                switch (this.addRateValues.FightProp)
                {
                    case FightProp.atk:
                        curHeroData.curAttack += (curHeroData.attack * addValue);
                        break;
                    case FightProp.def:
                        curHeroData.curDefense += (curHeroData.defense*addValue);
                        break;
                    case FightProp.lightResist:
                        curHeroData.curLightResist += (curHeroData.lightResist*addValue);
                        break;
                    case FightProp.crit:
                        curHeroData.curLuckRate += (curHeroData.luckRate * addValue);
                        break;
                    case FightProp.dodge:
                        curHeroData.curMissRate += (curHeroData.missRate * addValue);
                        break;
                    case FightProp.huiFuAdd:
                        curHeroData.curHuiFuAdd += addValue;
                        break;
                }
            }

            private void ParseShipEquipBuffEffect(cfg_ship_buff shipBuff)
            {
                // sort, type, pair and strength are numeric strings turned into enums or ints, so
                // a non-numeric value throws FormatException.
                ShipBuffType sortType = (ShipBuffType)int.Parse(shipBuff.sort);
                switch (sortType)
                {
                    case ShipBuffType.DianZiZhan:
                        IsEcm = true;
                        ecmInfos = new ECMInfo()
                        {
                            ecmid=shipBuff.id,
                            ecmType = (ShipEquipBuffType)int.Parse(shipBuff.type),
                            enemyType = (ShipEquipBuffType)int.Parse(shipBuff.pair),
                            addValue = shipBuff.number1,
                            strength = int.Parse(shipBuff.strength),
                            effectValue = shipBuff.number2,
                            effectSelfValue = shipBuff.number3
                        };
                        break;
                    case ShipBuffType.KangGanRao:
                        IsResistEcm = true;
                        resistEcmInfos = new ResistECMInfo()
                        {
                            resisEcmType = (ShipEquipBuffType)int.Parse(shipBuff.type),
                            addValue = shipBuff.number1,
                        };
                        break;
                    case ShipBuffType.ZhiYuan:
                        ShipEquipBuffType zhiyuanType = (ShipEquipBuffType)int.Parse(shipBuff.type);
                        addRateValues = new ZhiYuanInfo();
                        // number1 is divided by 1000, so 50 becomes an AddValue of 0.05.
                        float tempValue = shipBuff.number1/1000f;
                        addRateValues.Id = shipBuff.id;
                        addRateValues.ZhiYuanType = zhiyuanType;
                        addRateValues.AddValue = tempValue;
                        addRateValues.Strength = int.Parse(shipBuff.strength);
                        // add_InitHP maps to huiFuAdd. A ZhiYuan type without a case leaves
                        // FightProp at its enum default.
                        switch (zhiyuanType)
                        {
                            case ShipEquipBuffType.add_InitAttack:
                                addRateValues.FightProp = FightProp.atk;
                                break;
                            case ShipEquipBuffType.add_InitDefense:
                                addRateValues.FightProp = FightProp.def;
                                break;
                            case ShipEquipBuffType.add_InitlightResist:
                                addRateValues.FightProp = FightProp.lightResist;
                                break;
                            case ShipEquipBuffType.add_InitCrit:
                                addRateValues.FightProp = FightProp.crit;
                                break;
                            case ShipEquipBuffType.add_InitDodge:
                                addRateValues.FightProp = FightProp.dodge;
                                break;
                            case ShipEquipBuffType.add_InitHP:
                                addRateValues.FightProp = FightProp.huiFuAdd;
                                break;
                        }
                        break;                    
                }
            }

            /// <summary>
            /// Copied from one buff row. AdjustAfterEcm reads ecmType, effectValue and
            /// effectSelfValue, and GetSpecialResistEcm compares enemyType with resist-ECM equips.
            /// </summary>
            public class ECMInfo
            {
                public int ecmid;
                public ShipEquipBuffType ecmType;
                public ShipEquipBuffType enemyType;
                public int addValue;
                public int strength;
                public int effectValue;
                public int effectSelfValue;
            }

            /// <summary>
            /// GetSpecialResistEcm matches resisEcmType against ECMInfo.enemyType and sums
            /// addValue.
            /// </summary>
            public class ResistECMInfo
            {
                public ShipEquipBuffType resisEcmType;
                public int addValue;
            }

            /// <summary>
            /// AddValue is already divided by 1000, and FightProp selects the hero stat that
            /// AdJustProp changes.
            /// </summary>
            public class ZhiYuanInfo
            {
                public ShipEquipBuffType ZhiYuanType;
                public FightProp FightProp;
                public int Id;
                public float AddValue;
                public int Strength;
            }
        }
    }

}
