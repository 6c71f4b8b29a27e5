/*
 * Shows the detail card for one mothership skill and drives its upgrade. InitModel stores the
 * skill id and owning panel, then InitView combines static config with the player's ShipSkill
 * record. It shows either a locked view with the opening level or an upgrade view with level,
 * material and gold costs. The upgrade button opens the level-up panel and registers this grid
 * with the parent; when the server's upgrade response arrives, each enabled grid refreshes and the
 * registered one plays the level-up effect and then a tip.
 */
using System;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;


/// <summary>
/// 大战舰技能详细描述预制体 脚本
/// </summary>
public class ShipSkillDetailGrid : DragItemPanel
{

    public int shipSkillId;//为其对应的技能Id
    /// <summary>
    /// Receives this grid in childShipSkillDetailGrid when the upgrade button is clicked;
    /// resp_upSkillLv compares against that field to decide which grid plays the effect.
    /// </summary>
    public mMotherShipSkillPanel parentMotherShipSkillPanel;//父预制体

    //数据信息引用
    public UILabel skillName;//技能名
    public UI2DSprite skillicon;//技能图标
    public SetButtonAtate updateBtn;//点击 强化按钮
    //锁定界面引用
    public GameObject lockPanel;
    public UILabel detial;//开启等级

    //强化界面引用
    public GameObject unLockPanel;
    public UILabel level;//当前等级
    public UILabel materialValue;//强化材料
    public UI2DSprite material;//强化材料 图标
    public UILabel moneyValue;//强化费用
    public UI2DSprite money;//强化费用 图标
    public GameObject dianjibtn;//点击按钮触发事件
    public GameObject levelUpFx;//升级特效
    private bool isEnoughUpdate; //强化 材料 是否足够

    void Start()
    {
        // Start runs once per component, so the upgrade handler is attached with += a single time;
        // InitView instead assigns the detail-button handler with =.
        UIEventListener.Get(updateBtn.gameObject).onClick += OnshengjiBClick;
    }

    /// <summary>
    /// 初始化 方法
    /// int shipskillid
    /// mothershipskill panel
    /// </summary>
    public override void InitModel(object curargs)
    {
        // Expects an object[] whose element 0 is a boxed int skill id and element 1 the owning
        // mMotherShipSkillPanel; any other shape throws on the casts.
        object[] mPargs = (object[])curargs;
        shipSkillId = (int)mPargs[0];
        parentMotherShipSkillPanel = (mMotherShipSkillPanel)mPargs[1];
        InitView();
    }

    void OnEnable()
    {
        // Subscribed only while enabled and removed in OnDisable, so hidden grids do not refresh;
        // every enabled grid receives each upgrade response.
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UPSHIPSKILL, resp_upSkillLv);
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UPSHIPSKILL, resp_upSkillLv);
    }

    /// <summary>
    /// 强化按钮点击事件
    /// </summary>
    public void OnshengjiBClick(GameObject btn)
    {
        // The level-up panel is filled only when OpenPanelID returns a visible unit; the parent
        // link below is set either way.
        var panelUnit = GameTools.OpenPanelID(PANEL_ID.ShipSkillLevelUpPanel);
        if (panelUnit!=null && panelUnit.isVisable)
        {
            ShipSkillLevelUpPanel mPanel = panelUnit.mRoot.GetComponent<ShipSkillLevelUpPanel>();
            mPanel.InitData(shipSkillId);
            mPanel.InitView();
        }        
        // Marks this grid as the one whose upgrade response should play the level-up effect.
        parentMotherShipSkillPanel.childShipSkillDetailGrid = this;
    }

    public void OnpanelClick(GameObject obj)
    {
        // Config ids group a skill's levels by hundreds, so the tooltip row is shipSkillId / 100 *
        // 100 plus the level, e.g. 1203 at level 4 reads row 1204; an unowned skill falls back to
        // level 1 (1201).
        ShipSkill curSelectMothershipSkill = Singleton<ShipSkillMgr>.Instance.GetBySkillID(shipSkillId);
        CfgShipskillVo tipsSkillVo;
        if (curSelectMothershipSkill == null)
        {
            tipsSkillVo = Singleton<StaticDataPool>.Instance.configShipSkillPool._datapool.Find(t => t.skillId == shipSkillId / 100 * 100 +1);
        }
        else
        {
           tipsSkillVo = Singleton<StaticDataPool>.Instance.configShipSkillPool._datapool.Find(t => t.skillId == shipSkillId / 100 * 100 + curSelectMothershipSkill.skillLv);
        }

        string rName = null;
        string iconName = null;
        string content = null;
        string click = null;
        int num = -1;
        rName = tipsSkillVo.skillName;
        content = tipsSkillVo.skillDescription;
        JNDebugger.Debugger.Log("---- silent ==== skill info id = " + this.shipSkillId);
        var type = TipsType.skill;
        Singleton<SceneMgr>.Instance.CreateItemTipPanel(rName, iconName, content, click, this.shipSkillId, num, type, string.Empty, string.Empty);
    }

    /// <summary>
    /// Refreshes first so the new level and costs are shown before any effect plays.
    /// </summary>
    private void resp_upSkillLv(object obj)
    {
        InitView();
        // Only the grid last recorded by OnshengjiBClick plays the effect; toggling levelUpFx off
        // and on restarts it even while it is still active, and the tip follows 0.8 s later.
        if (parentMotherShipSkillPanel.childShipSkillDetailGrid.shipSkillId == shipSkillId)
        {
            levelUpFx.SetActive(false);
            levelUpFx.SetActive(true);
            Invoke("ShowTip", 0.8f);
        }
    }

    /// <summary>
    /// Called by name through Invoke in resp_upSkillLv, so renaming it breaks that call without a
    /// compile error.
    /// </summary>
    private void ShowTip()
    {
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3184));
    }

    /// <summary>
    /// 初始化 强化按钮状态 设置  是否可进行 强化 并刷新等级和强化需求
    /// </summary>
    public void InitView()
    {
        // Reads the level-1 config row for this id; First throws InvalidOperationException when no
        // such row exists, so shipSkillId must be a level-1 id.
        var shipSkillCommonVo = Singleton<StaticDataPool>.Instance.configShipSkillPool._datapool.Where(t => t.skillId == shipSkillId && t.skill_level == 1).First();
        skillName.text = shipSkillCommonVo.skillName;
        GameTools.ShowMotherSkillPicIcon(skillicon, shipSkillCommonVo.skillId);
        
        ShipSkill shipSkill = Singleton<ShipSkillMgr>.Instance.GetBySkillID(shipSkillCommonVo.skillId);
        // True when ShipSkillMgr holds a record for the skill, i.e. the player owns it; that case
        // enables the button and shows the upgrade panel.
        bool isLock = shipSkill != null;
        updateBtn.SetState(isLock);

        if (isLock)
        {
            #region 已解锁界面显示更新       
            unLockPanel.gameObject.SetActive(true);
            // Assigned with = so repeated InitView calls replace rather than stack the handler.
            UIEventListener.Get(dianjibtn.gameObject).onClick = OnpanelClick;
            lockPanel.gameObject.SetActive(false);
            level.text = GameTools.GetErrCodeText(501, shipSkill.skillLv.ToString());

            int shipSkillUpdateLevel;
            // Picks the cost row for the current level: base id plus level minus one, capped at
            // +19, e.g. base 1201 at level 5 reads 1205, while levels 20 and above all read 1220.
            shipSkillUpdateLevel = shipSkill.skillLv < 20 ? shipSkill.skillLv - 1 : 19;
            CfgShipskillVo cfgShipSkill = Singleton<StaticDataPool>.Instance.configShipSkillPool._datapool.Find(t => t.skillId == shipSkillCommonVo.skillId + shipSkillUpdateLevel);

            CacheItem item = null;
            // Scans every cached item and keeps the last one whose config type is ShipPapaer; with
            // no match the label shows a count of 0.
            foreach (CacheItem cacheItem in Singleton<DataPool>.Instance.itemsDic.Values)
            {
                if (Singleton<DataPool>.Instance.getItemVo(cacheItem).type == (int)ItemType.ShipPapaer)
                {
                    item = cacheItem;
                }
            }
            int needNum = cfgShipSkill.lvup_item_num;
            int recourceNum = 0;
            isEnoughUpdate = true;
            if (item == null)
            {
                materialValue.text = GameTools.GetErrCodeText(8129, recourceNum.ToString(),needNum.ToString());
            }
            else
            {
                isEnoughUpdate = item.num >= needNum ? true : false;
                // NGUI colour tags wrap the owned count, red when short and green when enough,
                // e.g. 3 owned of 5 needed shows [ff0000]3[-] /5; gold below follows the same rule
                // against lvup_gold.
                materialValue.text = (!isEnoughUpdate? "[ff0000]"+item.num+"[-] " : "[00ff00]"+item.num+"[-] ") + "/" + needNum;
            }
            
            ConfigItemVo iconforMaterial = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVoByType(ItemType.ShipPapaer);
            String materialIconName = GameTools.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, iconforMaterial.icon.ToString());
            material.sprite2D = GameTools.LoadAssetIconByType(materialIconName, CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
            GameTools.ShowMoneyIcon(money, MoneyType.gold);
            int playerNumber = Singleton<DataPool>.Instance.roleInfo.gold;
            int needNumber = cfgShipSkill.lvup_gold;
            string playerNumColor = playerNumber >= needNumber?"[00ff00]":"[ff0000]";
            moneyValue.text = playerNumColor + playerNumber+"[-]" + "/" + needNumber;
            #endregion
        }
        else
        {
            #region 未解锁面板显示处理
            lockPanel.gameObject.SetActive(true);
            UIEventListener.Get(dianjibtn.gameObject).onClick = OnpanelClick;
            unLockPanel.gameObject.SetActive(false);
            // The locked view shows open_lv from the level-1 row through a localized text format.
            detial.text = GameTools.GetErrCodeText(8130, shipSkillCommonVo.open_lv.ToString());
            #endregion
        }

    }





}
