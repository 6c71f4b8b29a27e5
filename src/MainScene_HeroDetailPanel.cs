/*
 * A hero detail panel that shows one hero's battle power, name, type label, stars, red dots and
 * tabbed sub-views, and steps left or right through the hero list held by MainScene_SoulPanel. The
 * current hero lives in the shared model map under "HeroDetailModel". The arrow handlers and the
 * equipment responses replace that entry with a new HeroDetailModel, and the model getter reads it
 * again on every access. The selected tab is kept in SoulCtrl.curTab, so it carries over between
 * openings. Battle-power change tips compare against values cached by FreshHeroInfo. StrengthModel
 * at the end holds use counts for an item.
 */
using UnityEngine;
using JNDebugger;
using com.torlebex.xxjn.proto;

public class MainScene_HeroDetailPanel : PanelUnit
{
    public bool bSendOk = true;
    public int inithP;
    public int inithP2;
    public int inithP3;
    /// <summary>
    /// Position of the current hero in mainSoulPanel.listHasHero; stays -1 until InitWidget finds a
    /// match.
    /// </summary>
    private int index = -1;
    private MainScene_SoulPanel mainSoulPanel;
    public selectManager selectMgr;
    public UITexture rolePic;
    /// <summary>
    /// Battle power recorded by FreshHeroInfo and used as the baseline by
    /// addFightingCapacityTipPanel.
    /// </summary>
    private int nOldFightingCapacity;
    /// <summary>
    /// Baseline for FreshHeroFightBySkill, reset by FreshHeroInfo and after each skill tip.
    /// </summary>
    private int powerOld;

    /// <summary>
    /// Looks the entry up on every access and casts it with as, so a replaced entry is seen at
    /// once, and a missing or different entry type gives null.
    /// </summary>
    public HeroDetailModel model
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }

    /// <summary>
    /// These properties fetch widgets by fixed slots in basePanel's arrays, so the panel setup must
    /// keep view, label and btns in exactly this order.
    /// </summary>
    public selectManager sub_view_mgr
    {
        get { return basePanel.view[0].GetComponent<selectManager>(); }
    }

    public UIToggle[] toggle
    {
        get { return basePanel.toggle; }
    }

    public starManager hero_star_view_mgr
    {
        get { return basePanel.view[1].GetComponent<starManager>(); }
    }

    public UILabel fightTxt
    {
        get { return basePanel.label[0]; }
    }

    public UILabel progressTxt
    {
        get { return basePanel.label[3]; }
    }

    public UILabel heroName
    {
        get { return basePanel.label[1]; }
    }

    public UILabel labBingZhognType
    {
        get { return basePanel.label[2]; }
    }

    public GameObject leftArrow
    {
        get { return basePanel.btns[1]; }
    }

    public GameObject rightArrow
    {
        get { return basePanel.btns[2]; }
    }

    /// <summary>
    /// Compares current power with nOldFightingCapacity. For example, 1200 rising to 1350 gives the
    /// pieces "1200", " + ", "150" for text 2142, and 1200 falling to 1100 gives "1200", "-100",
    /// since the negative number prints its own sign. Callers must run this before FreshHeroInfo,
    /// which overwrites the baseline.
    /// </summary>
    public void addFightingCapacityTipPanel()
    {
        string str;
        int oldFightingCapacity = nOldFightingCapacity;
        int newFightingCapacity = Formula.GetSoulBattlePower(model.soul.id);
        int addFightingCapacity = newFightingCapacity - oldFightingCapacity;
        if (addFightingCapacity > 0) {
            str = GameTools.GetErrCodeText(2142, GameTools.GetArrStringToString(new string[]{oldFightingCapacity.ToString(),
                     " + ", addFightingCapacity.ToString()}));
         
        } else {
            str = GameTools.GetErrCodeText(2142, GameTools.GetArrStringToString(new string[]{oldFightingCapacity.ToString(),
                  addFightingCapacity.ToString()}));
          }
          
        if (addFightingCapacity != 0)
        {
            // No tip is shown when power did not change.
            Singleton<SceneMgr>.Instance.CreateTip(str, 0);
        }
    }

    /// <summary>
    /// Each button is wired to BtnClick and each toggle to SwitchTabView, then the current hero is
    /// located in the soul panel's list.
    /// </summary>
    public override void InitWidget()
    {
        foreach (GameObject goBtn in basePanel.btns)
        {
            UIEventListener.Get(goBtn.gameObject).onClick += BtnClick;
        }

        foreach (UIToggle uiToggle in basePanel.toggle)
        {
            UIEventListener.Get(uiToggle.gameObject).onClick += SwitchTabView;
        }

        mainSoulPanel =
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_SoulPanel] as MainScene_SoulPanel;
        if (mainSoulPanel == null)
        {
            Debug.LogError("mainSoulPanel == null");
            return;
        }
        // There is no break, so if the same soul appears more than once, the last position wins.
        for (int i = 0; i < mainSoulPanel.listHasHero.Count; i++)
        {
            if (mainSoulPanel.listHasHero[i].cacheSoul == model.soul)
            {
                index = i;
            }
        }
        // The early returns skip the arrow update, leaving both arrows in whatever state they
        // already had.
        if ((mainSoulPanel.listHasHero.Count > 0 && index == -1))
        {
            Debug.LogError("没有找到对应模型");
            return;
        }
        UpdataLiftAndRigthButtonView();
    }

    /// <summary>
    /// Maps the toggle's GameObject name to a tab ("Refactoring" becomes CurTab.Refactor) and
    /// switches only when it differs from the stored tab, so clicking the active tab does nothing.
    /// Unknown names are ignored.
    /// </summary>
    private void SwitchTabView(GameObject go)
    {
        string name = go.name;
        switch (name)
        {
            case "Equip":
                if (
                    Singleton<SoulCtrl>.Instance.curTab != CurTab.Equip)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Equip;
                    OnSubViewSwitch(CurTab.Equip);
                }
                break;
            case "Skill":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Skill)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Skill;
                    OnSubViewSwitch(CurTab.Skill);
                }
                break;
            case "LevelUp":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.LevelUp)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.LevelUp;
                    OnSubViewSwitch(CurTab.LevelUp);
                }
                break;
            case "Reform":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Reform)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Reform;
                    OnSubViewSwitch(CurTab.Reform);
                }
                break;
            case "Detail":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Detail)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Detail;
                    OnSubViewSwitch(CurTab.Detail);
                }
                break;
            case "Refactoring":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Refactor)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Refactor;
                    OnSubViewSwitch(CurTab.Refactor);
                }
                break;
        }
    }

    /// <summary>
    /// Shows both arrows, then hides the right one at the last index and the left one at index 0. A
    /// single hero (index 0, Count 1) hides both.
    /// </summary>
    private void UpdataLiftAndRigthButtonView()
    {
        leftArrow.gameObject.SetActive(true);
        rightArrow.gameObject.SetActive(true);
        if (index == (mainSoulPanel.listHasHero.Count - 1))
        {
            rightArrow.gameObject.SetActive(false);
        }
        if (index == 0)
        {
            leftArrow.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Runs after an arrow step. On a non-Equip tab, FreshEquipsInfo re-runs OnSubViewSwitch for
    /// the current tab. On Equip it makes sure starts[0] is active and refreshes its EquipInfoView
    /// directly, without calling SetStar.
    /// </summary>
    private void UpdataDataPanel()
    {
        FreshHeroInfo();
        if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Equip)
        {
            FreshEquipsInfo();
            return;
        }
		if(!sub_view_mgr.starts[0].activeSelf)
		sub_view_mgr.starts[0].SetActive(true);
        sub_view_mgr.starts[0].GetComponent<EquipInfoView>().FreshEquipsInfo();
    }

    public override void OnEnable()
    {
        // Re-renders the hero info and the current tab every time the panel is shown.
        InitView();
    }

    public override void OnUpdate()
    {
        // Runs every update, so the red dots follow model changes without explicit refresh calls.
        UpdateRuby();
    }

    void UpdateRuby()
    {
		//显示升星所需红点
		basePanel.view[2].SetActive(GameTools.GetHeroStrengSatisfy(model.soul, model.heroVo));
		//显示技能所需红点
		basePanel.view[3].SetActive(GameTools.GetSoulSkillUnlock(model.soul, model.heroVo));

    }

    /// <summary>
    /// OnRemoveListener detaches the same three handlers, so the two lists must stay paired.
    /// </summary>
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_DRESSEQUIP, resp_dress);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REMOULDSOUL, resp_reformSoul);
        Messenger.AddListener(NotiConst.gameModel_soul_skill_upgrade, FreshHeroFightBySkill);
    }

    public override void OnDisable()
    {
        // Removes the shown portrait; OnSubViewSwitch spawns a new one when showUnit is null.
        Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_DRESSEQUIP, resp_dress);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_REMOULDSOUL, resp_reformSoul);
        Messenger.RemoveListener(NotiConst.gameModel_soul_skill_upgrade, FreshHeroFightBySkill);
    }

    public void InitModel()
    {
        
    }

    //--------event
    private void BtnClick(GameObject goObj)
    {
        // An arrow step replaces the shared model with one built from the neighbour's soul, spawns
        // that hero's portrait, then updates the arrows and the shown data.
        string goName = goObj.name;
        switch (goName)
        {
            case "fanghuiB":
                // The "fanghuiB" button closes this panel through ClosePanelIDManage.
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_HeroDetailPanel);
                break;
            case "LeftArrows":
                if (mainSoulPanel.listHasHero[index - 1] != null)
                {
                    index--;
                    AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(mainSoulPanel.listHasHero[index].cacheSoul);
                    Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(mRoot, model.heroVo.id,
                        UI_LiHui_Source.SoulPanel, model.soul.fashion);
                    UpdataLiftAndRigthButtonView();
                    UpdataDataPanel();
                }
                break;
            case "RightArrows":
                if (mainSoulPanel.listHasHero[index + 1] != null)
                {
                    index ++;
                    AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(mainSoulPanel.listHasHero[index].cacheSoul);
                    Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(mRoot, model.heroVo.id,
                        UI_LiHui_Source.SoulPanel, model.soul.fashion);
                    UpdataLiftAndRigthButtonView();
                    UpdataDataPanel();
                }
                break;
        }
    }

    public void InitView()
    {
        FreshHeroInfo();
        FreshEquipsInfo();
    }

    /// <summary>
    /// The type label text id is offset by the hero type, so type 2 reads text 3097. Both power
    /// baselines are reset here, so later tips measure from this value.
    /// </summary>
    public void FreshHeroInfo()
    {
        int heroP = Formula.GetSoulBattlePower(model.soul.id);
        fightTxt.text = GameTools.GetErrCodeText(503,heroP.ToString());
        powerOld = heroP;
        nOldFightingCapacity = heroP;
        heroName.text = model.heroVo.name;
        labBingZhognType.text = GameTools.GetErrCodeText(3095 + model.heroVo.type);
        NGUITools.ShowSoulStar(hero_star_view_mgr, model.soul.soulId, model.soul.refactor_num);
    }

    /// <summary>
    /// Handles the skill upgrade notification. Power going from 800 to 860 shows text 3224 with
    /// "60". The tip is created even when the difference is zero or negative, and then the baseline
    /// moves forward.
    /// </summary>
    public void FreshHeroFightBySkill()
    {
        int heroP = Formula.GetSoulBattlePower(model.soul.id);
        fightTxt.text = GameTools.GetErrCodeText(503,heroP.ToString());

        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3224, (heroP - powerOld).ToString()), 0);

        powerOld = heroP;
    }

    //更新装备显示
    public void FreshEquipsInfo()
    {
        OnSubViewSwitch(Singleton<SoulCtrl>.Instance.curTab);
    }

    /// <summary>
    /// CurTab.None closes the open sub-view. Any other tab spawns a portrait if none is shown and
    /// opens the slot whose index is the enum's integer value, so CurTab order must match the
    /// sub-view slots. Only Equip also refreshes its equipment view.
    /// </summary>
    public void OnSubViewSwitch(CurTab newTab)
    {
        if (newTab != CurTab.None)
        {
            if (Singleton<UILiHuiManager>.Instance.showUnit == null)
            {
                Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(mRoot, model.heroVo.id,
                    UI_LiHui_Source.SoulPanel, model.soul.fashion);
            }
            sub_view_mgr.SetStar((int)newTab);
            if (newTab == CurTab.Equip)
            {
                sub_view_mgr.starts[(int) newTab].GetComponent<EquipInfoView>().FreshEquipsInfo();
            }
        }
        else
        {
            sub_view_mgr.CloseCurStar();
        }
    }

    /// <summary>
    /// Remembers the selected slot position and rebuilds the model from the same soul. It then
    /// restores the selection by indexing the new equipDetails with that position. The tip is shown
    /// before FreshHeroInfo so the old baseline is still in place.
    /// </summary>
    public void resp_dress(object obj)
    {
        this.sub_view_mgr.CloseCurStar();
        int select = model.curSelectItemModel.pos;
        
        CacheSoul soulInfo = model.soul;
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soulInfo);
        model.curSelectItemModel = model.equipDetails[select];

        // The tip goes through the panel instance registered in the current scene, not necessarily
        // this one.
        MainScene_HeroDetailPanel detialPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
        detialPanel.addFightingCapacityTipPanel();
        FreshEquipsInfo();
        FreshHeroInfo();
    }

    /// <summary>
    /// Follows the same sequence as resp_dress but takes no response object.
    /// </summary>
    public void resp_upEquipLv()
    {
        sub_view_mgr.CloseCurStar();
        int select = model.curSelectItemModel.pos;
        CacheSoul soulInfo = model.soul;
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soulInfo);
        model.curSelectItemModel = model.equipDetails[select];
        MainScene_HeroDetailPanel detialPanel =
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
        detialPanel.addFightingCapacityTipPanel();
        FreshEquipsInfo();
        FreshHeroInfo();
    }
    //执行升星成功
    private void resp_reformSoul(object obj)
    {
        // Shows the power tip before FreshHeroInfo resets the baseline, then opens the
        // ReformConfirmResult panel from sceneObj.
        Debugger.Log("返回改造");
        MainScene_HeroDetailPanel detialPanel =
           Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
        detialPanel.addFightingCapacityTipPanel();
        FreshHeroInfo();
        ReformConfirmResult reformConfirmResult = sceneObj.panels[PANEL_ID.ReformConfirmResult] as ReformConfirmResult;
        reformConfirmResult.Show();
    }

}
///强化石的使用数量
public class StrengthModel
{
    /// <summary>
    /// The item stack the counts refer to.
    /// </summary>
    public CacheItem item;
    public ConfigItemVo itemVo;
    /// <summary>
    /// Starts at int.MinValue rather than 0, below the minUseNum default of 1.
    /// </summary>
    public int useNum = int.MinValue;
    //最大消耗
    public int maxUseNum;
    //最小
    public int minUseNum = 1;
}
