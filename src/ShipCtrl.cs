/*
 * Connects the ship screens to the server and to the scene's panels. Init registers handlers for
 * three response opcodes and Release removes them. The Ask methods build packets from selection
 * state kept in ShipModel and send them through GameMain. The Show methods and panel setters write
 * that state first, so the order is set selection, then ask. Some requests are checked locally and
 * show an error tip instead of sending. The response handlers close or refresh the affected
 * panels.
 */
using com.torlebex.xxjn.proto;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;
using JNDebugger;

public class ShipCtrl : Singleton<ShipCtrl> {

    public void Init()
    {
        GameMain.Instance.evt.AddListener(Opcodes.Response_MakeShipEquip, new CallBackFunctionWithObject(Response_MakeShipEquip));
        GameMain.Instance.evt.AddListener(Opcodes.Response_DressShipEquip, new CallBackFunctionWithObject(Response_DressShipEquip));
        GameMain.Instance.evt.AddListener(Opcodes.Response_RepairShipDurable, new CallBackFunctionWithObject(this.response_RepairShipDurable));
    }

    /// <summary>
    ///释放
    /// </summary>
    public void Release()
    {
        // Each listener is passed as a new delegate over the same method used in Init, so both
        // lists must name the same three handlers.
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_MakeShipEquip, new CallBackFunctionWithObject(Response_MakeShipEquip));
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_DressShipEquip, new CallBackFunctionWithObject(Response_DressShipEquip));
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_RepairShipDurable, new CallBackFunctionWithObject(this.response_RepairShipDurable));
    }

    #region ShipSkillSlot
    /// <summary>
    /// The crafted equipment's name is taken from curChoseHeChengEquipId, not from the response, so
    /// that id must still hold the one AskZhuangBeiHeCheng sent.
    /// </summary>
    private	void Response_MakeShipEquip(System.Object obj)
    {
        int shipEquipId = ShipModel.Instance.curChoseHeChengEquipId;
        CfgShipEquipVo cfg = GameMain.Instance.staticDataPool.configShipEquipPool._datapool[shipEquipId];
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3120, cfg.name), 0.0f, false);
        // A chain index above 0 reselects the entry one lower, so index 2 goes to 1. At index 0
        // the crafting panel is closed instead.
        if (Singleton<ShipModel>.Instance.curHeChengChoseIndex > 0)
        {
            Singleton<ShipModel>.Instance.DragClickHeChengPanel(Singleton<ShipModel>.Instance.curHeChengChoseIndex - 1);
        }
        else
        {
            CloseHeChengPanel();
        }
        Messenger.Broadcast(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal);
    }

    /// <summary>
    /// 开放技能位子
    /// </summary>
    public void AskShipSkillSlotUnLock ()
    {
        
        UnLockShipSkillSlot Pk = new UnLockShipSkillSlot ();
        Pk.data.shipDbId = Singleton<ShipModel>.Instance.defaultShipDBid;
        // ShipModel.pos is zero-based, stored by ShowSkillUnLockCondtionPanel, while the packet's
        // slot index is one-based: pos 0 is sent as 1.
        Pk.data.skillFieldIndex = Singleton<ShipModel>.Instance.pos + 1;
        Debugger.Log(" Pk.data.skillFieldIndex  "+ Pk.data.skillFieldIndex);
        GameMain.Instance.Send(Pk);
    }

    #endregion

    #region 维修飞船
    public void AskPairShip()
    {
	    // Nothing is sent when durability is already at or above the configured maximum.
	    if (Singleton<ShipModel>.Instance.curSelectShip.durable >=  Singleton<ShipModel>.Instance.curSelectShip.vo.durable) {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2117), 0.0f, false);
            return;
        }

		// Repair cost is the missing durability times the per-point money value. Example: maximum
		// 100, current 70 and money 5 give 30 × 5 = 150 gold. A player with less gold gets a tip
		// and no packet.
		int pairNum = Singleton<ShipModel>.Instance.curSelectShip.vo.durable - Singleton<ShipModel>.Instance.curSelectShip.durable;
		int needGold = pairNum * Singleton<ShipModel>.Instance.curSelectShip.vo.money;
		if (Singleton<DataPool>.Instance.roleInfo.gold < needGold) {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2118), 0.0f, false);
			return;
		}

        RepairShipDurablePacket Pk = new RepairShipDurablePacket ();
        Pk.data.shipDbId = Singleton<ShipModel>.Instance.defaultShipDBid;
        GameMain.Instance.Send (Pk);
    }
    #endregion
    /// <summary>
    /// 建造飞船
    /// </summary>
    public void AskShipBuild ()
    {
        CreateShipPacket Pk = new CreateShipPacket ();
        // The ship id comes from zhuangPei_shipId, which the assembly screens must set beforehand.
        Pk.data.shipId = ShipModel.Instance.zhuangPei_shipId;
        Debugger.Log(Pk.data.shipId + "ShipModel.Instance.zhuangPei_shipId");
        GameMain.Instance.Send (Pk);
    }
    /// <summary>
    /// 为飞船增加技能
    /// </summary>
    /// <param name="pos">Position.</param>
    /// <param name="skilldbid">Skilldbid.</param>
    public void AddSkillToCurSelectShip (int pos, long skilldbid)
    {
        Ship ship = ShipMgr.Instance.GetByDBID (ShipModel.Instance.defaultShipDBid);
        // When the target slot is unlocked, any slot already holding the same skill db id is
        // emptied first, so a skill sits in at most one slot. Example: slots [5, 0, 7] with skill
        // 5 placed at pos 2 become [0, 0, 5]. A locked slot leaves the array unchanged, but the
        // packet is still sent.
        if (!ship.skill_slots [pos].isLock) {
            for (int i = 0; i < ship.skill_slots.Length; i++) {
                if (ship.skill_slots [i].skillDbId != 0
                    && (long)ship.skill_slots [i].skillDbId == skilldbid) {
                    ship.skill_slots [i].skillDbId = 0;
                }
            }
            ship.skill_slots [pos].skillDbId = (long)skilldbid;
        }

        UseShipskillPacket Pk = new UseShipskillPacket ();
        Pk.data.rsId = ShipModel.Instance.defaultShipDBid;
        // The list is cleared first so the packet holds exactly one id per slot, in slot order,
        // with 0 for an empty slot. The local array is changed before any server reply.
        Pk.data.skillId.Clear ();
        Pk.data.skillId.AddRange (ship.skill_slots.Select (t => t.skillDbId));
        GameMain.Instance.Send (Pk);
    }

    /// <summary>
    /// 提升飞船级别
    /// </summary>
    public void AskShipUpdateLevel ()
    {
        UpgradeShipPacket Pk = new UpgradeShipPacket ();
        Pk.data.shipDbId = ShipModel.Instance.defaultShipDBid;
        GameMain.Instance.Send (Pk);
    }

    /// <summary>
    /// 装备 或者 替换装备
    /// </summary>
    public void AskEquopDress_Or_Replace ()
    {
        Ship ship = ShipMgr.Instance.GetByShipId (ShipModel.Instance.zhuangPei_shipId);
        ShipEquip shipEquip = ShipEquipPackage.Instance.GetByDBID (ShipModel.Instance.zhuangPei_shipEquipDbid);
        // When the chosen slot already holds equipment, its spaceUpNum is subtracted and its
        // vo.space added back, so the check measures space as if that item were removed. Example:
        // LeftSpace 10, spaceUpNum 2 and space 4 give 12. A new item needing 12 passes; one
        // needing 13 shows a tip and nothing is sent.
        int leftSpace = ship.LeftSpace;
        if (ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos].shipEquip != null)
        {
            leftSpace -= ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos].shipEquip.spaceUpNum;
            leftSpace += ship.equip_slots[Singleton<ShipModel>.Instance.zhaungPei_xuanzePos].shipEquip.vo.space;
        }
        if (leftSpace < shipEquip.vo.space)
        {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8034), 0.0f, false);
			return;
        }
        DressShipEquipPacket Pk = new DressShipEquipPacket ();
        Pk.data.shipDbId = ship.dbId;
        // The slot index is sent one-based. isDress is 1 here and 0 in AskEquipDelete.
        Pk.data.latticeIndex = Singleton<ShipModel>.Instance.zhaungPei_xuanzePos + 1;
        Pk.data.equipDbId = Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid;
        Pk.data.isDress = 1;
        GameMain.Instance.Send (Pk);
    }

    /// <summary>
    /// 装备 卸下
    /// </summary>
    public void AskEquipDelete ()
    {
        DressShipEquipPacket Pk = new DressShipEquipPacket ();
        // No local check is made. The ship and slot come from the same ShipModel selection that
        // ShowBackEquipList stores.
        Pk.data.shipDbId = ShipMgr.Instance.GetByShipId (ShipModel.Instance.zhuangPei_shipId).dbId;
        Pk.data.latticeIndex = Singleton<ShipModel>.Instance.zhaungPei_xuanzePos + 1;
        Pk.data.equipDbId = Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid;
        Pk.data.isDress = 0;
        GameMain.Instance.Send (Pk);
    }

    /// <summary> 合成装备
    /// 
    /// </summary>
    public void AskZhuangBeiHeCheng()
    {
        MakeShipEquipPacket Pk = new MakeShipEquipPacket();
        // This id stays in ShipModel and is read back by Response_MakeShipEquip for its tip.
        Pk.data.equipId = Singleton<ShipModel>.Instance.curChoseHeChengEquipId;
        GameMain.Instance.Send(Pk);
    }


    #region 维修飞船
    private void response_RepairShipDurable(System.Object arg)
    {
		// The repair panel is closed before the tip is shown. The other two panels are refreshed
		// only when the lookup finds a panel of the expected type and it is visible; otherwise the
		// 'as' cast gives null and it is skipped.
		CloseShipRepairPanel();
		Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2119), 0.0f, false);
		mCurMotherShipPanel mMotherShipPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_mCurMotherShipPanel] as mCurMotherShipPanel;
		if (mMotherShipPanel != null && mMotherShipPanel.isVisable == true) {
			ship_curSelect_PropView mShipPropView = mMotherShipPanel.shipInfoView.GetComponent<ship_curSelect_PropView>();
			mShipPropView.ShowShipDurable();
		}
		SaoDangResutlPanel mSaoDangResutlPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SaoDangResutlPanel] as SaoDangResutlPanel;
		if (mSaoDangResutlPanel != null && mSaoDangResutlPanel.isVisable == true) {
			mSaoDangResutlPanel.RefreshShipDurable();
		}
    }
    #endregion

    private void Response_DressShipEquip (System.Object obj)
    {
        // The response object is not read. The handler only closes the equip use panel.
        Singleton<ShipCtrl>.Instance.CloseEquipReplacePanel ();
    }
   
    #region panel showAndClose
    public void ShowShipPanel()
    {
        // ShipModel is reinitialised before the panel opens, so the panel reads fresh state.
        Singleton<ShipModel>.Instance.Init();
        // 打开飞船信息panel
        GameTools.OpenPanelIDManage(PANEL_ID.MainScene_mMotherShipInitPanel);
    }

	/// <summary>
	/// Shows the ship buff tip panel.
	/// </summary>
	public void ShowShipBuffTipPanel(ShipBuffType shipBuffType) {
		Ship ship = ShipMgr.Instance.GetByDBID (ShipModel.Instance.defaultShipDBid);
        List<int> buffList = ship.ShipEquipBuffList[shipBuffType];
		// The buff type and list are stored in ShipModel before Show, because the tip panel reads
		// them from there.
		Singleton<ShipModel>.Instance.shipBuffType = shipBuffType;
		Singleton<ShipModel>.Instance.buffList = buffList;
		Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipBuffTipPanel].Show();
    }
    /// <summary>
    /// 关闭飞船buff信息
    /// </summary>
    public void CloseShipBuffTipPanel() {
        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipBuffTipPanel].Hide();
    }
    /// <summary>
    /// 显示维修的信息
    /// </summary>
    public void ShowShipRepairPanel() {  
		Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipRepairPanel].Show();
    }
    /// <summary>
    /// 关闭维修的信息
    /// </summary>
    public void CloseShipRepairPanel() {
        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipRepairPanel].Hide();
    }
    /// <summary>
    /// 显示解锁飞船技能位子
    /// </summary>
    /// <param name="pos">Position.</param>
    public void ShowSkillUnLockCondtionPanel(int pos) {
		// Stores the zero-based slot that AskShipSkillSlotUnLock later sends.
		Singleton<ShipModel>.Instance.pos = pos;
		Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipSkillSlotUnLockPanel].Show ();
    }
    /// <summary>
    /// 隐藏解锁飞船技能位子
    /// </summary>
    public void CloseSkillUnLockCondtionPanel() {
		Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipSkillSlotUnLockPanel].Hide ();
    }
    /// <summary>
    /// 显示飞船等级解锁信息
    /// </summary>
    public void ShowShipLevelUpPanel() {
		Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipUpdateConditionPanel].Show ();
    }
    /// <summary>
    /// 关闭飞船等级解锁信息
    /// </summary>
    public void CloseShipLevelUpPanel() {
		Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipUpdateConditionPanel].Hide ();
    }
    /// <summary>
    /// 打开飞船装备列表
    /// </summary>
    /// <param name="panel">Panel.</param>
    /// <param name="index">Index.</param>
    /// <param name="choseShipEquipId">Chose ship equip identifier.</param>
    public void ShowBackEquipList(ship_zhuangpei_panel panel, int index, long choseShipEquipId) {
        // Stores the slot index and equipment db id that AskEquopDress_Or_Replace and
        // AskEquipDelete read.
        Singleton<ShipModel>.Instance.zhaungPei_xuanzePos = index;
        Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = choseShipEquipId;
        GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel, null);
    }

    /// <summary>
    /// 打开替换装备页面
    /// </summary>
    /// <param name="shipEquipDbid">Ship equip dbid.</param>
    public void ShowEquipReplacePanel(long shipEquipDbid) {
        // Only the equipment id is replaced, so the slot index from the last ShowBackEquipList
        // call stays in effect.
        Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = shipEquipDbid;
        GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel, null);
    }

    /// <summary>
    /// 关闭替换装备页面
    /// </summary>
    public void CloseEquipReplacePanel() {
        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipEquipUsePanel].Hide();
    }
    /// <summary>
    /// 显示子弹装备说明
    /// </summary>
    /// <param name="label">Label.</param>
    /// <param name="effectDesc">Effect desc.</param>
	/// <param name="effectType">Effect Type.</param>
	/// <param name="effectNumber">Effect Number.</param>
	public void ShowShipEquipInfo(UILabel label, string effectDesc, int effectType, int effectNumber) {
        // A null label leaves the display unchanged.
        if (label != null)
        {
            label.gameObject.SetActive(true);
            label.text = effectDesc;
            // For need_shipbuff, effectNumber is looked up as a ship buff config id. The config's
            // type string must name a ShipEquipBuffType member, or Enum.Parse throws. The strength
            // is shown as "Lv." followed by its text.
            if ((int)ShipEquipEffectType.need_shipbuff == effectType)
            {
                label.transform.Find("buff").gameObject.SetActive(true);
                cfg_ship_buff buffCfg = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[effectNumber];
                ShipEquipBuffType shipEquipBuffType = (ShipEquipBuffType)System.Enum.Parse(typeof(ShipEquipBuffType), buffCfg.type);
                string buff_Level = buffCfg.strength;
                GameTools.ShowMoterShipEquipBuffIcon(label.transform.Find("buff").GetComponent<UI2DSprite>(), shipEquipBuffType);
                label.transform.Find("buff/strength").GetComponent<UILabel>().text = "Lv." + buff_Level;
            }
            else
            {
                // The buff child is hidden for other effect types, so a buff shown by an earlier
                // call does not carry over.
                label.transform.Find("buff").gameObject.SetActive(false);
            }
            
        }
    }
    /// <summary>
    /// 飞船制造面板相关
    /// </summary>
    public void ShowHeChengPanel ()
    {
        // The crafting chain is rebuilt before Show, so the panel opens on a fresh chain.
        Singleton<ShipModel>.Instance.InitHeChengEquipChain();
        mMotherShipSingleEquipZhiZaoPanel mPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel;
        mPanel.Show();
    }

    public void CloseHeChengPanel()
    {
        mMotherShipSingleEquipZhiZaoPanel mPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel;
        mPanel.Hide();
    }

    /// <summary>
    /// 设置一级目录切换
    /// </summary>
    /// <param name="shipEquipType"></param>
    public void ChangeSubShowEquipType(ShipEquipType shipEquipType)
    {
        // These setters only store the choice in ShipModel; the crafting panels read it from
        // there.
        Singleton<ShipModel>.Instance.curZhiZaoShowEquipType = shipEquipType;
    }

    /// <summary>
    ///  设置二级目录切换
    /// </summary>
    /// <param name="shipEquipTwoTitleType"></param>
    public void ChangeSubShowEquipTwoTitleType(ShipEquipTwoTitleType shipEquipTwoTitleType)
    {
        Singleton<ShipModel>.Instance.curZhiZaoShowEquipTwoTitleType = shipEquipTwoTitleType;
    }

    /// <summary>
    /// 设置当前选中的制造装备
    /// </summary>
    /// <param name="shipEquipId"></param>
    public void ChangeCurSubShowEquipType_SelectEquip(int shipEquipId)
    {
        Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId = shipEquipId;
    }


    /// <summary>
    /// 切换showPanelEquipType
    /// </summary>
    /// <param name="shipEquipId"></param>
    public void ClickSwitchHeChengPanel(int shipEquipId)
    {
        // Appends the clicked equipment to the crafting chain, recording clickSubEquip as the
        // cause.
        Singleton<ShipModel>.Instance.AddHeChengEquipChian(ShipModel.ChainAddCause.clickSubEquip, shipEquipId);
    }

    /// <summary>
    /// 拖动切换showPanelEquipType
    /// </summary>
    /// <param name="choseIndex"></param>
    public void DragClickHeChengPanel(int choseIndex)
    {
        Singleton<ShipModel>.Instance.DragClickHeChengPanel(choseIndex);
    }

    #endregion
}
