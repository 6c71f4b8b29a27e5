/*
 * Singleton holding ship UI selection state: the current ship, the zhuangPei fields, the zhiZao
 * fields and a HeCheng chain of ship equipment ids. Most setters change their backing field only
 * when the value differs, then broadcast a NotiConst signal through Messenger. Init must run first
 * to set defaults from ShipMgr and the static config pools. InitHeChengEquipChain must run before
 * the chain is extended or read. It also checks whether an equipment can be combined, and builds
 * the build or upgrade requirements as pairs of rows: an item row followed by a met-flag row.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
public class ShipModel : Singleton<ShipModel>
{
    public enum ChainAddCause
    {
        init,
        clickSubEquip,
        drag_then_click,
    }

    public PANEL_ID curDefaultPanelId;
    private long _defaultShipDBid;
    public Ship curSelectShip
    {
        // Resolved through ShipMgr on every read, so it follows any change to defaultShipDBid.
        get { return Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid); }
    }
    public int pos;
    public bool isExpedition;
    public ShipBuffType shipBuffType;
    public List<int> buffList;
    #region 装配界面用的字段
    private int _zhuangPei_shipId;
    public int curZhuangPeiToMuJianShipId;
    /// <summary>
    /// Public backing field. Writing it directly skips zhaungBeiPosChangeSignal.
    /// </summary>
    public int _zhaungPei_xuanzePos;
    public Callback zhaungBeiPosChangeSignal;
    public long _zhuangPei_shipEquipDbid;
    #endregion
    #region 制造界面用的字段
    private ShipEquipType _curZhiZaoShowEquipType;
    public ShipEquipTwoTitleType _curZhiZaoShowEquipTwoTitleType;
    private int _curZhiZaoSelectShipEquipId;
    private int _curHeChengChoseIndex;
    private List<int> heChengShipEquipChian;
    #endregion
    #region properties
    public long defaultShipDBid
    {
        get
        {
            return _defaultShipDBid;
        }
        set
        {
            if (_defaultShipDBid != value)
            {
                _defaultShipDBid = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_curSelectShip_changeSignal);
            }
        }
    }
    #region 装配界面用的属性
    public int zhuangPei_shipId
    {
        get
        {
            return _zhuangPei_shipId;
        }
        set
        {
            if (_zhuangPei_shipId != value)
            {
                _zhuangPei_shipId = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhuangpei_curSelectShip_changeSignal);
            }
        }
    }

    public int zhaungPei_xuanzePos
    {
        get
        {
            return _zhaungPei_xuanzePos;
        }
        set
        {
            // Unlike the other setters, this one fires its callback on every assignment, even when
            // the value is unchanged.
            _zhaungPei_xuanzePos = value;
            if (zhaungBeiPosChangeSignal != null)
            {
                zhaungBeiPosChangeSignal();
            }
        }
    }

    public long zhuangPei_shipEquipDbid
    {
        get
        {
            return _zhuangPei_shipEquipDbid;
        }
        set
        {
            if (_zhuangPei_shipEquipDbid != value)
            {
                _zhuangPei_shipEquipDbid = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal);
            }
        }
    }
    #endregion
    #region 制造界面用的属性
    public ShipEquipType curZhiZaoShowEquipType
    {
        get
        {
            return _curZhiZaoShowEquipType;
        }
        set
        {
            if (value != _curZhiZaoShowEquipType)
            {
                _curZhiZaoShowEquipType = value;
                // Picks the first config whose use_type matches, and First throws if none does.
                // The id is assigned through its property, so the id-change signal is broadcast
                // before the type-change signal.
                CfgShipEquipVo configShipEquip1 = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.Where(t => t.use_type == (int)value).First();
                curZhiZaoSelectShipEquipId = configShipEquip1.id;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal);
            }
        }
    }

    public ShipEquipTwoTitleType curZhiZaoShowEquipTwoTitleType
    {
        get
        {
            return _curZhiZaoShowEquipTwoTitleType;
        }
        set
        {
            if (value != _curZhiZaoShowEquipTwoTitleType)
            {
                _curZhiZaoShowEquipTwoTitleType = value;
                // Same pattern as the equipment type setter, but matched on the config's type
                // field.
                CfgShipEquipVo configShipEquip2 = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.Where(t => t.type == (int)value).First();
                curZhiZaoSelectShipEquipId = configShipEquip2.id;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal);
            }
        }
    }

    public int curZhiZaoSelectShipEquipId
    {
        get
        {
            return _curZhiZaoSelectShipEquipId;
        }
        set
        {
            if (value != _curZhiZaoSelectShipEquipId)
            {
                _curZhiZaoSelectShipEquipId = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curSelectShipEquipIdChange_signal);
            }
        }
    }
    #endregion
    #region 制造界面 链式属性
    /// <summary>
    /// 可用于长按 合成的技能部队 的方式
    /// </summary>
    public List<int> HeChengEquipChian
    {
        get
        {
            return heChengShipEquipChian;
        }
    }
    public int curHeChengChoseIndex
    {
        get
        {
            return _curHeChengChoseIndex;
        }
        set
        {
            if (_curHeChengChoseIndex != value)
            {
                _curHeChengChoseIndex = value;
                Messenger.Broadcast(NotiConst.gameModel_ship_zhizao_curHeChengIndexChange_signal);
            }
        }
    }

    public int curChoseHeChengEquipId
    {
        get
        {
            // The chain is null after Init until InitHeChengEquipChain runs.
            return heChengShipEquipChian[_curHeChengChoseIndex];
        }
    }

    public ChainAddCause addCause;
    public void InitHeChengEquipChain()
    {
        // Starts a fresh chain holding only the currently selected zhiZao equipment id. The index
        // setter broadcasts only if the index was not already 0.
        addCause = ChainAddCause.init;
        heChengShipEquipChian = new List<int>();
        heChengShipEquipChian.Add(Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId);
        curHeChengChoseIndex = 0;
    }

    public void AddHeChengEquipChian(ChainAddCause cause, int shipEquipId)
    {
        addCause = ChainAddCause.clickSubEquip;
        // After an unbroken run of appends from InitHeChengEquipChain, the index points at the
        // last entry.
        heChengShipEquipChian.Add(shipEquipId);
        curHeChengChoseIndex = curHeChengChoseIndex + 1;
        Messenger.Broadcast(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal);//为了图层高低的问题
    }

    public void DragClickHeChengPanel(int choseIndex)
    {
        addCause = ChainAddCause.drag_then_click;
        // Trims the chain so choseIndex becomes its last entry. For example, count 5 and
        // choseIndex 1 give times 3, leaving entries 0 and 1. If choseIndex is at or past the last
        // index, times is zero or negative and nothing is removed.
        int times = heChengShipEquipChian.Count - 1 - choseIndex;
        for (int i = 0; i < times; ++i)
        {
            heChengShipEquipChian.RemoveAt(heChengShipEquipChian.Count - 1);
        }

        curHeChengChoseIndex = choseIndex;
        Messenger.Broadcast(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal);//为了图层高低的问题
    }
    #endregion
    #endregion

    #region 新研究用的方法
    /// <summary>
    /// 是否为初始船舰
    /// </summary>
    /// <param name="shipEquipId"></param>
    /// <returns></returns>
    public bool isLevl1Equip(int shipEquipId)
    {
        // An equipment with no comEquips entries counts as base level. The dictionary indexer
        // requires the id to exist in the pool.
        CfgShipEquipVo configEquip = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[shipEquipId];
        if (configEquip.comEquips.Count > 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 当前用户是否可以合成该船舰
    /// </summary>
    /// <param name="shipEquipId"></param>
    /// <returns></returns>
    public bool CanHeCheng(int shipEquipId)
    {
        CfgShipEquipVo configEquip = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[shipEquipId];
        // Base-level equipment can never be combined. Otherwise every comEquips entry needs at
        // least num owned pieces of its id, and the role's gold must cover the config gold.
        // Needing 2 of an id while owning 1 gives false.
        if (isLevl1Equip(shipEquipId))
        {
            return false;
        }
        foreach (var temp in configEquip.comEquips)
        {
            List<ShipEquip> list = Singleton<ShipEquipPackage>.Instance.getCountByShipEquipId(temp.id);
            if (list.Count < temp.num)
            {
                return false;
            }
        }
        if (Singleton<DataPool>.Instance.roleInfo.gold < configEquip.gold)
        {
            return false;
        }
        return true;
    }
    #endregion

    public void Init()
    {
        curDefaultPanelId = PANEL_ID.MainScene_mCurMotherShipPanel;
        // Set through the property, so a change broadcasts. ShipMgr must already hold at least one
        // ship.
        defaultShipDBid = Singleton<ShipMgr>.Instance.GetByIndex(0).dbId;

        CfgShipVo configShip = Singleton<StaticDataPool>.Instance.configShipPool._datapool.First();
        zhuangPei_shipId = configShip.id;

        curZhuangPeiToMuJianShipId = 0;

        // The zhiZao defaults are written to backing fields, so no zhiZao signals fire here.
        _curZhiZaoShowEquipType = ShipEquipType.highPower;
        _curZhiZaoShowEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab1;
        _curZhiZaoSelectShipEquipId = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.Where(t => t.use_type == (int)_curZhiZaoShowEquipType).First().id;//默认是攻击船只
        heChengShipEquipChian = null;
    }


    public void ClearCurZhuangPeiToMuJianShipId()
    {
        curZhuangPeiToMuJianShipId = 0;
    }

    public bool IsLockBuild(int shipId)
    {
        List<object[]> list = GetUnLockItems(shipId);
        // Rows come in pairs, so the odd indices 1, 3, 5, 7 and 9 hold each requirement's met
        // flag. Any false flag means locked. Building uses the level-1 config.
        for (int i = 1; i < list.Count; i += 2)
        {
            if (!(bool)(list[i][0]))
            {
                return true;
            }
        }
        return false;
    }
    public List<object[]> GetUnLockItems(int shipId)
    {
        return ReturnRequireBuild_Or_UpdateItems(shipId, 1);
    }

    public bool IsLockUpdate(int shipId, int curlevel)
    {
        List<object[]> list = GetUpdateItems(shipId, curlevel);
        for (int i = 1; i < list.Count; i += 2)
        {
            if (!(bool)(list[i][0]))
            {
                return true;
            }
        }
        return false;
    }

    public List<object[]> GetUpdateItems(int shipId, int level)
    {
        // At the maximum level the current level's row is used again. Below it, the requirements
        // of level + 1 apply, so level 4 reads the level-5 config.
        return level == SystemDataContant.curMaxShipLevel ? ReturnRequireBuild_Or_UpdateItems(shipId, level) : ReturnRequireBuild_Or_UpdateItems(shipId, level + 1);
    }

    public List<object[]> ReturnRequireBuild_Or_UpdateItems(int shipId, int level)
    {
        CfgShipLevelupVo configShipLevelup =
            Singleton<StaticDataPool>.Instance.configShipUpdatePool._dataPool.Find(t => t.ship_id == shipId && t.level == level);

        // Ten rows: gold, diamond and three items, each followed by a one-element bool row. An
        // item id of 0 counts as met. Otherwise the first stack from getItemsById must hold at
        // least the required number.
        return new List<object[]>
        {
            new object[] { BoxRewardType.gold,configShipLevelup.gold },
            new object[] { Singleton<DataPool>.Instance.roleInfo.gold >= configShipLevelup.gold ? true : false },

            new object[] { BoxRewardType.diamond,configShipLevelup.diamond },
            new object[] { Singleton<DataPool>.Instance.roleInfo.diamond >= configShipLevelup.diamond ? true : false },

            new object[] { BoxRewardType.item, new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = configShipLevelup.item_id1, num = configShipLevelup.item_num1 } },
            new object[] { configShipLevelup.item_id1 == 0 ? true : (Singleton<DataPool>.Instance.getItemsById(configShipLevelup.item_id1).Count > 0 &&  Singleton<DataPool>.Instance.getItemsById(configShipLevelup.item_id1)[0].num >= configShipLevelup.item_num1) ? true : false },

            new object[] { BoxRewardType.item, new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = configShipLevelup.item_id2, num = configShipLevelup.item_num2 } },
            new object[] { configShipLevelup.item_id2 == 0 ? true : (Singleton<DataPool>.Instance.getItemsById(configShipLevelup.item_id2).Count > 0 &&  Singleton<DataPool>.Instance.getItemsById(configShipLevelup.item_id2)[0].num >= configShipLevelup.item_num2) ? true : false },

            new object[] { BoxRewardType.item, new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = configShipLevelup.item_id3, num = configShipLevelup.item_num3 } },
            new object[] { configShipLevelup.item_id3 == 0 ? true : (Singleton<DataPool>.Instance.getItemsById(configShipLevelup.item_id3).Count > 0 &&  Singleton<DataPool>.Instance.getItemsById(configShipLevelup.item_id3)[0].num >= configShipLevelup.item_num3) ? true : false },
        };
    }
}
