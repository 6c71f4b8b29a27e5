/*
 * Shows a quick-strengthen screen with a scrollable strip of ships and a grid of heroes. Picking a
 * hero fills four progress bars (level, skills, reforge, equipment strength), and buttons jump
 * into the hero detail or mothership panels. OnEnable hides the main sections, builds both grids
 * through spawn coroutines and subscribes to the ship strip's centring signal; ShowView reveals
 * the sections only once the hero grid has finished spawning. The selected hero is held in soul,
 * which OnBtnClick sets and the four detail buttons require. OnDisable clears the ship list and
 * selection and unsubscribes, pairing with OnEnable so re-enabling does not stack handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static UI;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class QuickBeStrongPanel : MonoBehaviour
{

    /// <summary>
    /// Grid holding one ShipShowGrid per ship; gridCenter centres one of them and raises
    /// centerSignal, handled by OnDragCenterStart.
    /// </summary>
    public UIGrid shipGird;
    public UICenterOnChild gridCenter;
    public UIGrid heroGird;

    public UILabel durableLable;
    public UILabel girlNameLable;
    public UILabel powerNumLabel;
    /// <summary>
    /// Highlight that is moved under whichever hero frame is selected; it stays hidden until a hero
    /// is chosen.
    /// </summary>
    public GameObject selectGirl;


    public UISprite liveUpFillSprite;
    public UISprite skillUpFillSprite;
    public UISprite refactoringFillSprite;
    public UISprite strengthenFillSprite;

    public UILabel liveUpLabel;
    public UILabel skillUpLabel;
    public UILabel refactoringLabel;
    public UILabel strengthenLable;

    public GameObject shipArrowL;
    public GameObject shipArrowR;

    public GameObject frameBg;
    public GameObject girlInfo;
    public GameObject buttonGrid;
    public GameObject carrier;
    public GameObject Lihui;

    /// <summary>
    /// Filled as ship items spawn and cleared in OnDisable.
    /// </summary>
    public List<ShipShowGrid> shipGrids = new List<ShipShowGrid>();

    /// <summary>
    /// Hero picked in the grid; it is null until OnBtnClick finds a CacheSoul and is reset on
    /// disable, so the detail buttons do nothing without a selection.
    /// </summary>
    private CacheSoul soul;

    private void InitShips()
    {
        // Saved pre-battle state for the _ectype kind; when it exists, its chosen mothership
        // becomes the default ship.
        PersistentModel _persistentModel = PersistentModel.getPersistInstanceFightingOutside(
                PersistentModel.GetIdentity(PersistentModel.Kind._ectype)
               );

        if (_persistentModel != null)
        {
            Singleton<ShipModel>.Instance.defaultShipDBid = _persistentModel._curSelectMotherShip;
        }

        ArrayList itemArgs = new ArrayList();
        List<Ship> ships = new List<Ship>();

        foreach (var item in Singleton<ShipMgr>.Instance.ships)
        {
            ships.Add(item.Value);
        }
        // Sorted with the shared comparer; the loop below then swaps the default ship into slot 0
        // so the strip starts on it.
        ships.Sort(GameTools.ShipHaveSkillEmptySortOrder);

        for (int i = 0; i < ships.Count; i++)
        {
            if (ships[i].dbId == Singleton<ShipModel>.Instance.defaultShipDBid)
            {
                Ship temp = ships[0];
                ships[0] = ships[i];
                ships[i] = temp;
            }
        }

        // index is set to each ship's final position; ShowShipArrowBtnState compares it with the
        // ends of the strip to decide which arrows to show.
        for (int i = 0; i < ships.Count; i++)
        {
            ships[i].index = i;
        }

        foreach (var ship in ships)
        {
            itemArgs.Add(new object[] { ship });
        }

        int index = 0;
        string path = DragItem.prePath + "/" + DragItem.ShipShowGrid;
        // The coroutine is started on GameMain.Instance, so it follows that object's lifetime, not
        // this panel's. index counts callbacks, naming items "0", "1", ... in callback order, and
        // the second callback recentres the strip when spawning ends.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(shipGird, itemArgs, path, 1, (dragItemPanel) =>
        {
            ShipShowGrid childPanel = dragItemPanel as ShipShowGrid;
            shipGrids.Add(childPanel);
            childPanel.transform.name = index + string.Empty;
            index++;
        },
        () =>
        {
            shipGird.GetComponent<UICenterOnChild>().Recenter();
        }));
        // The durability shown at first is the default ship's, which is also the first ship in the
        // strip.
        GameTools.ShowShipDurable(durableLable, Singleton<ShipModel>.Instance.defaultShipDBid);
    }

    private void InitHero()
    {
        // Hidden until a hero is selected, either by a click or by the restored selection below.
        selectGirl.SetActive(false);

        List<CacheSoul> cacheSouls;

        PersistentModel _persistentModel = PersistentModel.getPersistInstanceFightingOutside(
               PersistentModel.GetIdentity(PersistentModel.Kind._ectype)
               );

        // With saved state, its hero list is used; otherwise heroes whose soulId equals the role's
        // avatarId are collected from herosDic.
        if (_persistentModel != null)
        {
            cacheSouls = _persistentModel.getListCacheSoul();
        }
        else
        {
            cacheSouls = new List<CacheSoul>();
            foreach (var item in GameMain.Instance.dataPool.herosDic)
            {
                if (item.Value.soulId == Singleton<DataPool>.Instance.roleInfo.avatarId)
                {
                    CacheSoul cacheSoul = item.Value;
                    cacheSouls.Add(cacheSoul);
                }
            }
        }

        // Sorted strongest first; see SortBySoulBattlePower.
        cacheSouls.Sort(SortBySoulBattlePower);

        ArrayList itemArgs = new ArrayList();
        // Each item argument is only a fresh PropertyMgr; hero data reaches each frame through
        // SetViewDate with cacheSouls[index], so the sorted order decides which hero each frame
        // shows.
        for (int i = 0; i < cacheSouls.Count; i++)
        {
            itemArgs.Add(new object[] { new PropertyMgr() });
        }

        string path = DragItem.battlePrePath + "/" + DragItem.ReadyFightScene_HeroGrid;
        int index = 0;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(heroGird, itemArgs, path, 1, (dragItemPanel) =>
        {
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(cacheSouls[index]);
            // Each frame gets a UIButton and a click listener; its name "0", "1", ... is what
            // OnBtnClick switches on.
            dragItemPanel.gameObject.AddComponent<UIButton>();
            UIEventListener.Get(dragItemPanel.gameObject).onClick += OnBtnClick;

            dragItemPanel.gameObject.name = index.ToString();

            // Re-selects the hero chosen the last time this panel was used, whose index OnBtnClick
            // stored in SoulCtrl.
            if (index == Singleton<SoulCtrl>.Instance.selectSoulIndexByQuickBeStrongPanel)
            {
                OnBtnClick(dragItemPanel.gameObject);
            }
            index++;
        },
        () =>
        {
            // Reveals the sections hidden in OnEnable only after every hero frame exists.
            ShowView();
        }));
    }

    /// <summary>
    /// Descending comparer: a hero with power 300 sorts before one with 100, because x below y
    /// returns 1; equal powers return 0.
    /// </summary>
    private int SortBySoulBattlePower(CacheSoul x, CacheSoul y)
    {
        int xSBP = Formula.GetSoulBattlePower(x.id);
        int ySBP = Formula.GetSoulBattlePower(y.id);

        if (xSBP < ySBP)
        {
            return 1;
        }
        if (xSBP == ySBP)
        {
            return 0;
        }
        return -1;
    }

    public void OnBtnClick(GameObject btn)
    {
        // Only frames named "0" to "5" respond, so at most the first six heroes in sorted order
        // can be selected.
        switch (btn.name)
        {
            case "0":
            case "1":
            case "2":
            case "3":
            case "4":
            case "5":
                soul = btn.GetComponent<HeroFramePanel>().cacheSoul;
                if (soul != null)
                {
                    // Stored so InitHero can restore this selection when the panel is shown again.
                    Singleton<SoulCtrl>.Instance.selectSoulIndexByQuickBeStrongPanel = int.Parse(btn.name);
                    ConfigHeroVo configHeroVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(soul.soulId);
                    girlNameLable.text = configHeroVo.name;
                    powerNumLabel.text = Formula.GetSoulBattlePower(soul.id).ToString();
                    // The highlight is reparented under the clicked frame and offset slightly to
                    // the left.
                    selectGirl.transform.parent = btn.transform;
                    selectGirl.transform.localPosition = new Vector3(-1, 0, 0);
                    selectGirl.SetActive(true);

                    // Level bar measured against the role's level: hero level 30 with role level
                    // 60 gives a fill of 0.5 and the label "30/60".
                    liveUpFillSprite.fillAmount = (float)soul.level / Singleton<DataPool>.Instance.roleInfo.level;
                    liveUpLabel.text = GameTools.GetArrStringToString(new string[] { soul.level.ToString(), "/", Singleton<DataPool>.Instance.roleInfo.level.ToString() });

                    // equips is a comma list of item database ids in which 0 marks an empty slot;
                    // the levels of the equipped items are summed against a cap of 600. Example:
                    // "12,0,15" with item levels 40 and 60 gives 100, shown as "100/600" with a
                    // fill of about 0.17.
                    string[] arrStrings = soul.equips.Split(',');
                    int strengthenNum = 0;
                    for (int i = 0; i < arrStrings.Length; i++)
                    {
                        long itemDBid = long.Parse(arrStrings[i]);
                        CacheItem cacheItem = null;
                        if (itemDBid != 0)
                        {
                            cacheItem = Singleton<DataPool>.Instance.itemsDic[itemDBid];
                            strengthenNum += cacheItem.level;
                        }
                    }
                    strengthenLable.text = GameTools.GetArrStringToString(new string[] { strengthenNum.ToString(), "/600" });
                    strengthenFillSprite.fillAmount = strengthenNum / 600f;
                    int skillLevel = 0;
                    // The five skill levels are summed against 50: five skills at level 4 give 20
                    // and a fill of 0.4.
                    skillLevel = soul.skill_lv_1 + soul.skill_lv_2 + soul.skill_lv_3 + soul.skill_lv_4 + soul.skill_lv_5;
                    skillUpFillSprite.fillAmount = skillLevel / 50f;
                    skillUpLabel.text = GameTools.GetArrStringToString(new string[] { skillLevel.ToString(), "/50" });
                    // Reforge count against 5: a count of 2 gives "2/5" and a fill of 0.4.
                    uint reforgeLevel = (uint)soul.refactor_num;
                    refactoringFillSprite.fillAmount = reforgeLevel / 5f;
                    refactoringLabel.text = GameTools.GetArrStringToString(new string[] { reforgeLevel.ToString(), "/5" });
                }
                break;
            default:
                break;
        }
    }

    public void OnEnable()
    {
        frameBg.SetActive(false);
        girlInfo.SetActive(false);
        buttonGrid.SetActive(false);
        carrier.SetActive(false);
        Lihui.SetActive(false);
        InitShips();
        InitHero();
        gridCenter.centerSignal += OnDragCenterStart;
    }

    public void ShowView()
    {
        frameBg.SetActive(true);
        girlInfo.SetActive(true);
        buttonGrid.SetActive(true);
        carrier.SetActive(true);
        Lihui.SetActive(true);
    }

    public void OnDisable()
    {
        shipGrids.Clear();
        soul = null;
        gridCenter.centerSignal -= OnDragCenterStart;
    }

    /// <summary>
    /// Opens the hero detail panel on the selected hero. The model is put in m_modelMap under
    /// "HeroDetailModel" before opening, then the tab is set, the hero-switching arrows are hidden,
    /// and every toggle's startsActive is cleared before one is set. Here that is toggle 2 with
    /// CurTab.LevelUp.
    /// </summary>
    public void OnLevelUpButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            Singleton<SoulCtrl>.Instance.curTab = CurTab.LevelUp;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[2].startsActive = true;
        }
    }

    /// <summary>
    /// Same sequence as OnLevelUpButton, with CurTab.Skill and toggle 1.
    /// </summary>
    public void OnUnlockSkillButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            Singleton<SoulCtrl>.Instance.curTab = CurTab.Skill;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[1].startsActive = true;
        }
    }

    /// <summary>
    /// Same sequence as OnLevelUpButton, with CurTab.Refactor and toggle 5.
    /// </summary>
    public void OnRefactorButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            Singleton<SoulCtrl>.Instance.curTab = CurTab.Refactor;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[5].startsActive = true;
        }
    }

    /// <summary>
    /// Same sequence as OnLevelUpButton, with CurTab.Equip and toggle 0.
    /// </summary>
    public void OnstrengthenButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            Singleton<SoulCtrl>.Instance.curTab = CurTab.Equip;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[0].startsActive = true;
        }
    }

    public void OnClosePanel()
    {
        GameTools.ClosePanelIDManage(PANEL_ID.QuickBeStrongPanel);
    }

    /// <summary>
    /// Handler for gridCenter.centerSignal. It makes the centred ship the default ship, shows its
    /// durability and refreshes both arrows, returning early while nothing is centred.
    /// </summary>
    void OnDragCenterStart()
    {
        if (gridCenter.mCenteredObject == null)
        {
            return;
        }
        ShipShowGrid shipShowGrid = gridCenter.mCenteredObject.GetComponent<ShipShowGrid>();
        GameTools.ShowShipDurable(durableLable, shipShowGrid.shipDBId);
        Singleton<ShipModel>.Instance.defaultShipDBid = shipShowGrid.shipDBId;

        ShowShipArrowBtnState(true);
        ShowShipArrowBtnState(false);
    }

    /// <summary>
    /// Steps the strip one place left and shows the newly centred ship's durability; unlike
    /// OnDragCenterStart, it does not change defaultShipDBid or the arrows itself.
    /// </summary>
    public void OnLeftButton()
    {
        gridCenter.SwitchOffset(-1, 0);
        ShipShowGrid shipShowGrid = gridCenter.mCenteredObject.GetComponent<ShipShowGrid>();
        GameTools.ShowShipDurable(durableLable, shipShowGrid.shipDBId);
    }

    public void OnRightButton()
    {
        gridCenter.SwitchOffset(1, 0);
        ShipShowGrid shipShowGrid = gridCenter.mCenteredObject.GetComponent<ShipShowGrid>();
        GameTools.ShowShipDurable(durableLable, shipShowGrid.shipDBId);
    }

    /// <summary>
    /// Arrow visibility follows the default ship's index: the left arrow shows when the index is
    /// above 0, the right when it is below ShipMgr.index - 1. Example: with ShipMgr.index 4, a ship
    /// at index 3 shows only the left arrow.
    /// </summary>
    public void ShowShipArrowBtnState(bool isLeft)
    {
        Ship selectShipL = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        if (isLeft)
        {
            shipArrowL.gameObject.SetActive(selectShipL.index > 0 ? true : false);
        }
        else
        {
            shipArrowR.gameObject.SetActive(selectShipL.index < Singleton<ShipMgr>.Instance.index - 1 ? true : false);
        }
    }

    public void OnShowShipUp()
    {
        Singleton<ShipCtrl>.Instance.ShowShipPanel();
    }

    public void OnShowShipEnergPanel()
    {
        // The mothership energy panel requires the role level to reach the configured
        // SHIP_START_LEVEL value.
        CfgConstVo cfgConstVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.SHIP_START_LEVEL); //配置表的静态数据

        bool levelIsEnough = Singleton<DataPool>.Instance.roleInfo.level >= cfgConstVo.value;
        if (levelIsEnough)
        {
            // ShipModel is initialised before the mothership panel opens and switches to its
            // sub-panel.
            Singleton<ShipModel>.Instance.Init();
            PanelUnit p = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_mMotherShipInitPanel);
            mMotherShipInitPanel mMotherShipInitPanel = p as mMotherShipInitPanel;
            mMotherShipInitPanel.ShowSubPanel(PANEL_ID.MainScene_zhidaoPanel);
        }
        else
        {
            // Below the required level, a tip built from error text 3225 is shown with the
            // required level filled in.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3225, new string[] { cfgConstVo.value.ToString() }), 0);
        }
    }

    /// <summary>
    /// Opens the mothership panel straight on its skill sub-panel, without the level check that
    /// OnShowShipEnergPanel makes.
    /// </summary>
    public void OnShowShipSkillPanel()
    {
        PanelUnit p = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_mMotherShipInitPanel);
        mMotherShipInitPanel mMotherShipInitPanel = p as mMotherShipInitPanel;
        mMotherShipInitPanel.ShowSubPanel(PANEL_ID.MainScene_mMotherShipSkillPanel);
    }


}
