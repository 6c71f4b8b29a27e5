/*
 * Hosts the mothership screen's tab buttons, switching sub-panels and keeping tab red-dot markers
 * and the selection highlight in step. InitWidget picks the default sub-panel from ShipModel and
 * wires every button to BtnClick. It shows the third and fourth buttons only once the role reaches
 * the SHIP_START_LEVEL constant. showRuby recomputes three red-dot sprites; it runs on enable, on
 * every update and whenever the data pool raises updataReddot, which is subscribed and removed as
 * a pair. OnSubChanged moves the selector star to the tab of the sub-panel now open.
 */
using UnityEngine;
using CyraNia;


public class mMotherShipInitPanel:GroupListPanel
{
    /// <summary>
    /// Fetched from the first view on each access rather than cached.
    /// </summary>
    public selectManager selectMgr
    {
        get { return basePanel.view[0].GetComponent<selectManager>(); }

    }

    public override void InitWidget()
    {

        this.default_panelId = Singleton<ShipModel>.Instance.curDefaultPanelId;
        foreach (GameObject t in basePanel.btns)
        {
            UIEventListener.Get(t.gameObject).onClick += this.BtnClick;
        }
        CfgConstVo cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHIP_START_LEVEL);
        // Same level gate that showRuby applies to the zhuangBei red dot.
        bool canOpenZhuangBei = Singleton<DataPool>.Instance.roleInfo.level >= cfg.value;
        basePanel.btns[2].SetActive(canOpenZhuangBei);
        basePanel.btns[3].SetActive(canOpenZhuangBei);
    }

    public override void OnEnable()
    {
        base.OnEnable();
        showRuby(null);
    }

    protected override void OnAddListener()
   {
       GameMain.Instance.dataPool.updataReddot += showRuby;
   }

   protected override void OnRemoveListener()
   {
       GameMain.Instance.dataPool.updataReddot -= showRuby;
   }

   public override void OnUpdate()
   {
       base.OnUpdate();
       showRuby(null);
   }

   public void ShowSubPanel(PANEL_ID pID)
   {
       ShowSub(pID);
   }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fanghuiB":
                    
                // Clears the chosen ship before closing the panel through the panel manager.
                Singleton<ShipModel>.Instance.ClearCurZhuangPeiToMuJianShipId();
                GameTools.ClosePanelIDManage(this.panelId);
                break;
            case "mujian":
                ShowSub(PANEL_ID.MainScene_mCurMotherShipPanel);
                break;
            case "jineng":
                ShowSub(PANEL_ID.MainScene_mMotherShipSkillPanel);
                break;
            case "zhuangbei":
                ShowSub(PANEL_ID.MainScene_zhuangBeiPanel);
                break;
            case "zhizao":
                ShowSub(PANEL_ID.MainScene_zhidaoPanel);
                break;
            case "mujiantujian":
                ShowSub(PANEL_ID.CarrierIllustratedPanel);
                break;
        }
    }

    /// <summary>
    /// Each marker is forced off while its own sub-panel is visible, so a tab never shows a red dot
    /// for the page already open; sprite 1 follows the skill panel, sprite 0 the zhuangBei panel
    /// and sprite 2 the zhidao panel.
    /// </summary>
    public void showRuby(object obj)
    {
        if (!SceneMgr.Instance.current.panels[PANEL_ID.MainScene_mMotherShipSkillPanel].isVisable)
        {
            // The skill dot shows when the tip mothership skill is unlocked or any skill slot is
            // empty, as GameTools reports.
            if (GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId, SystemDataContant.tipsMotherShipSkillIndex)
                || GameTools.GetMotherShipSkillHaveEmpty())
            {
                basePanel.normal_sprite[1].gameObject.SetActive(true);
            }
            else
            {
                basePanel.normal_sprite[1].gameObject.SetActive(false);
            }
        }
        else
        {
            basePanel.normal_sprite[1].gameObject.SetActive(false);
        }

        CfgConstVo cfg = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHIP_START_LEVEL);
        bool isUnLock = Singleton<DataPool>.Instance.roleInfo.level >= cfg.value;

        if (!SceneMgr.Instance.current.panels[PANEL_ID.MainScene_zhuangBeiPanel].isVisable)
        {
            // The zhuangBei dot also needs the level unlock; after that either its own check or
            // the BUILD_SHIP ruby is enough.
            if (isUnLock && (GameTools.ShipZhuangBeiRuby() || GameTools.GetRubyView(RubyType.BUILD_SHIP)))
            {
                basePanel.normal_sprite[0].gameObject.SetActive(true);
            }
            else
            {
                basePanel.normal_sprite[0].gameObject.SetActive(false);
            }
        }
        else
        {
            basePanel.normal_sprite[0].gameObject.SetActive(false);
        }

        if (!SceneMgr.Instance.current.panels[PANEL_ID.MainScene_zhidaoPanel].isVisable)
        {
            //zhidaoPanel
            if (GameTools.ShipZhiZaoRuby())
            {
                basePanel.normal_sprite[2].gameObject.SetActive(true);
            }
            else
            {
                basePanel.normal_sprite[2].gameObject.SetActive(false);
            }
        }
        else
        {
            basePanel.normal_sprite[2].gameObject.SetActive(false);
        }
        

    }

    public override void OnSubChanged()
    {
        // Star indices 0 to 4 map the five sub-panels; any other panel leaves the star where it
        // was.
        switch (curOpenPanelUnit.panelId)
        {
            case PANEL_ID.MainScene_mCurMotherShipPanel:
                selectMgr.SetStar(0);
                break;
            case PANEL_ID.MainScene_mMotherShipSkillPanel:
                selectMgr.SetStar(1);
                break;
            case PANEL_ID.MainScene_zhuangBeiPanel:
                selectMgr.SetStar(2);
                break;
            case PANEL_ID.MainScene_zhidaoPanel:
                selectMgr.SetStar(3);
                break;
            case PANEL_ID.CarrierIllustratedPanel:
                selectMgr.SetStar(4);
                break; 

        }
    }
}
