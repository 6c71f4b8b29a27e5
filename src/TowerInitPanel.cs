/*
 * Drives the tower climbing screen. Enabling it requests the tower state, and the GetTowerMain
 * response rebuilds TowerModel's nodes and starts InitView, which loads backgrounds, refreshes the
 * difficulty and reset buttons and spawns one TowerItem per node. Each node gets a click route
 * chosen by its state: a challenge opens the report panel and then starts a tower battle, while
 * box and event requests send packets whose responses show results and request the main state
 * again. Disabling clears the tracked items and backgrounds and releases the loaded bundles.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using com.lorlatra.battlemodule;
using DG.Tweening;
using JNDebugger;
using CyraNia.Resource;

public class TowerInitPanel : PanelUnit {
	public List<TowerItem> towers = new List<TowerItem>();

    /// <summary>
    /// Last event id sent by requestOpenEvent, kept so an event reply without a reward can show
    /// that event's description; -1 means none requested yet.
    /// </summary>
    public int event_id=-1;
	/// <summary>
	/// These accessors map fixed slots of basePanel's arrays, so the prefab's ordering of btns,
	/// normal_sprite, view and sprite must match them.
	/// </summary>
	public GameObject resetBtn { //重置按钮
		get{ return basePanel.btns[1];}
	}
	public GameObject upDiffBtn { //切换到困难按钮
		get{ return basePanel.btns[2];}
	}
	public GameObject upDiffBtnLock { //切换到困难按钮
		get{ return basePanel.normal_sprite[0].gameObject;}
	}
    public GameObject reset_diff_panel { //切换困难
		get{ return basePanel.view[0];}
    }	
    public GameObject reset_panel { //重置
		get{ return basePanel.view[1];}
    }
    public UI2DSprite spr2dMapBg
    {
        get { return basePanel.sprite[0]; }
    }

    public UI2DSprite spr2dMapBgBg
    {
        get { return basePanel.sprite[1]; }
    }

    /// <summary>
    /// Filled by InitView and released by asset bundle name in OnDisable; each InitView run appends
    /// two more entries.
    /// </summary>
    public List<ResourceUnit> listReleaseAssetBundle = new List<ResourceUnit>();
	// Use this for initialization	
	public override void InitWidget ()
	{
		// Every button in basePanel.btns goes to OnBtnClick, which tells them apart by GameObject
		// name.
		foreach (var item in basePanel.btns) UIEventListener.Get(item).onClick += OnBtnClick;
	}
	
	public override void OnEnable ()
	{
        // The lock overlay and both difficulty markers stay hidden until FreshRetDiffBtn runs
        // after the server reply.
        basePanel.normal_sprite[0].gameObject.SetActive(false);
        basePanel.normal_sprite[1].gameObject.SetActive(false);
        basePanel.normal_sprite[2].gameObject.SetActive(false);
        RreshMainViewRequest();
	}
    public override void OnDisable()
    {
        towers.Clear();

        spr2dMapBg.sprite2D = null;
        spr2dMapBgBg.sprite2D = null;
        // Releases every bundle recorded since the last disable, then empties the list so the next
        // enable starts fresh.
        for (int i = 0; i < listReleaseAssetBundle.Count;++i )
        {
            bool isReleaseSuccess = UnitySingleton<ResourcesManager>.Instance.ReleaseAssetBundle(listReleaseAssetBundle[i].AssetBundleName);
            Debugger.Log("-- silent -- release assetbundleName  Tower    ===== " + listReleaseAssetBundle[i].AssetBundleName);
            Debugger.Log("-- silent -- release assetbundleName is  tower  ===== " + isReleaseSuccess);
        }
        listReleaseAssetBundle.Clear();
    }
    
	protected override void OnAddListener()
	{
        GameMain.Instance.evt.AddListener(Opcodes.Response_GetTowerMain, Response_GetTowerMain_Handler);	
        GameMain.Instance.evt.AddListener(Opcodes.Response_RecTowerReward, Response_RecTowerReward_Handler);	
        GameMain.Instance.evt.AddListener(Opcodes.Response_RecTowerEvent, Response_RecTowerEvent_Handler);	
    }
	
    protected override void OnRemoveListener()
	{
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_GetTowerMain, Response_GetTowerMain_Handler);    
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_RecTowerReward, Response_RecTowerReward_Handler);
        GameMain.Instance.evt.RemoveListener(Opcodes.Response_RecTowerEvent, Response_RecTowerEvent_Handler);
    }


    public void OnBtnClick(GameObject btn)
    {
        // Cases match GameObject names; a name that matches none does nothing. The shop case
        // preselects the tower shop tab through the open callback.
        switch (btn.name)
        {
            case "towerShop":
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ShopPanel, (panel) =>
                {
                    (panel as GroupListPanel).default_panelId = PANEL_ID.MainScene_TowerShopPanel;

                });
                break;
            case "UpDidffBtn":
                // Example: with the constant's value 30, a level 30 role opens the difficulty
                // panel while a level 29 role only sees the constant's desc as a tip.
                if (GameMain.Instance.dataPool.roleInfo.level >= GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.TOWER_DIF_OPEN_LEVEL).value)
                {
                    Singleton<TowerCtrl>.Instance.ShowTowerChangeDifficultyPanel();
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.TOWER_DIF_OPEN_LEVEL).desc, 0, false);
                }
                break;
            case "ResetBtn":
                Singleton<TowerCtrl>.Instance.ShowTowerResetPanel();         
                break;   
        }
    }
    /// <summary>
    /// 请求挑战
    /// </summary>
    /// <param name="btn"></param>
    public void requestChallenge(GameObject btn)
    {
        // The clicked object is the TowerState child, so its parent carries the TowerItem. The
        // report panel comes from the current scene's panel table and gets the node and its arena
        // unit before it is shown.
        TowerItem curTower = btn.transform.parent.GetComponent<TowerItem>();
        BatteleScene_AreanUnitReport report = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BatteleScene_AreanUnitReport] as BatteleScene_AreanUnitReport;

        report.nodeModel = curTower.towerNodeModel;
        report.arenaUnit = curTower.towerNodeModel.arenaUnit;
        // Subscribed on every challenge click; any earlier subscription is removed first and
        // OnTowerChanllengClick unsubscribes itself so the report panel does not pile up handlers.
        report.fightSignal -= OnTowerChanllengClick;
        report.fightSignal += OnTowerChanllengClick;
        report.Show();
    }
    /// <summary>
    /// 请求开箱子
    /// </summary>
    /// <param name="btn"></param>
    public void requestOpenBox(GameObject btn)
    {
        // Only the clicked item's effect is shown; the packet carries no node id, and the reward
        // response refreshes the whole view.
        var cur = btn.transform.parent.GetComponent<TowerItem>();
        Debugger.Log("click requestOpenBox " + cur.towerNodeModel.id);
        cur.goGetFx.SetActive(true);
        RecTowerRewardPacket requestPacket = new RecTowerRewardPacket();
        GameMain.Instance.Send(requestPacket);
    }
    /// <summary>
    /// 请求开启事件
    /// </summary>
    /// <param name="eventId"></param>
    public void requestOpenEvent(int eventId)
    {
        Debugger.Log("click requestOpenEvent " + eventId);
        // Stored before sending so Response_RecTowerEvent_Handler can look up the event when the
        // reply has no reward.
        event_id = eventId;
        RecTowerEventPacket requestPacket = new RecTowerEventPacket();
        requestPacket.data.eventId = eventId;
        GameMain.Instance.Send(requestPacket);
    }

    public void Response_GetTowerMain_Handler(object arg)
    {
        var response = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.GetTowerMainResponse>(arg);
        Debugger.Log(" response.towerId " + response.towerId);
        Debugger.Log(" response.passed " + response.passed);
        Debugger.Log(" response.towerResetNum " + response.towerResetNum);
        Debugger.Log(" response.difficulty " + response.difficulty);
        Debugger.Log(" response.canCodifyDifficulty  " + response.canCodifyDifficulty);
        Debugger.Log(" response.cheerNum " + response.cheerNum);
        Debugger.Log(" response.battled " + response.battled);

        // TowerModel is overwritten from the response: difficulty 0 maps to simple and any other
        // value to nightmare, and canCodifyDifficulty counts only when it equals 1.
        Singleton<TowerModel>.Instance.leftResetNum = (int)response.towerResetNum;
        Singleton<TowerModel>.Instance.fight_tower_id = (int)response.towerId;
        Singleton<TowerModel>.Instance.cur_Difficulty=response.difficulty==0?TowerModel.Cur_Difficulty.simple:TowerModel.Cur_Difficulty.nightmare;
        Singleton<TowerModel>.Instance.canResetDiff = response.canCodifyDifficulty==1?true:false;
        Singleton<TowerModel>.Instance.battled = response.battled;
        // A fresh list with one node per configured tower, in config order, each state derived
        // from the response by Util.SpawnTowerNodeState.
        Singleton<TowerModel>.Instance.nodes = new List<TowerNodeModel>();
        var curnodes = GameMain.Instance.staticDataPool.cfgTowerVoDataPool.configs;
        foreach (var item in curnodes)
        {          
            TowerNodeModel node = Util.SpawnTowerNodeState(response, item.id);
            Singleton<TowerModel>.Instance.nodes.Add(node);
        }
        Singleton<TowerModel>.Instance.cheerNum = response.cheerNum;
        Singleton<TowerModel>.Instance.downPropertyValue = response.downPropertyValue;
        Debugger.Log(" 爬塔机娘下降属性值如下降 " + Singleton<TowerModel>.Instance.downPropertyValue);
        // The coroutine runs on GameMain rather than on this panel, so its lifetime is tied to
        // GameMain's object; it reads the nodes just rebuilt, so it must start after them.
        GameMain.Instance.StartCoroutine(this.InitView());
    }
    public void Response_RecTowerReward_Handler(object arg)
    {
        var response = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.RecTowerRewardResponse>(arg);
        Singleton<SceneMgr>.Instance.CreateCommandPanel(response.reward);
        RreshMainViewRequest();
    }
    public void Response_RecTowerEvent_Handler(object arg)
    {
        var response = UnitySingleton<NetworkManager>.Instance.Parse<com.torlebex.xxjn.proto.RecTowerRewardResponse>(arg);
        // With a reward the reward panel is shown; otherwise, if an event was requested, the
        // matching config's desc appears as a tip. Either way the main state is requested again.
        if (response.reward != null)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(response.reward);
        }else if(event_id!=-1)
        {
            var configCertainEvent=GameMain.Instance.staticDataPool.cfgTowerEventVoDataPool.configs.Find(t => t.id == event_id);
            Singleton<SceneMgr>.Instance.CreateTip(configCertainEvent.desc, 0, false);
        }
        RreshMainViewRequest();
    }

    public void FreshRetDiffBtn()
    {
        // The lock overlay shows while the role level is below the open level; the button state
        // follows canResetDiff, and marker 1 or 2 shows the current difficulty.
        upDiffBtnLock.SetActive(GameMain.Instance.dataPool.roleInfo.level < GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.TOWER_DIF_OPEN_LEVEL).value);
        upDiffBtn.GetComponent<SetButtonAtate>().SetState(Singleton<TowerModel>.Instance.canResetDiff);
        if (Singleton<TowerModel>.Instance.cur_Difficulty == TowerModel.Cur_Difficulty.simple)
        {
            basePanel.normal_sprite[1].gameObject.SetActive(true);
            basePanel.normal_sprite[2].gameObject.SetActive(false);
        }
        else
        {
            basePanel.normal_sprite[1].gameObject.SetActive(false);
            basePanel.normal_sprite[2].gameObject.SetActive(true);
        }
    }
    public void FreshResetBtn()
    {
        // When reset is not allowed the collider is off, so clicks are not received, and the
        // widget is tinted black.
        resetBtn.collider.enabled = Singleton<TowerModel>.Instance.canReset ? true : false;
        resetBtn.GetComponent<UIWidget>().color = (Singleton<TowerModel>.Instance.canReset) ? new Color(1, 1, 1, 1) : new Color(0, 0, 0, 1);
    }
    public IEnumerator InitView()
    {
        ResourceUnit resourceMapBg = UnitySingleton<ResourcesManager>.Instance.loadIcon(ResourcePath.Icon.chapterBgPicprePath, "map1");
        ResourceUnit resourceMapBgBg = UnitySingleton<ResourcesManager>.Instance.loadIcon(ResourcePath.Icon.chapterBgPicprePath, "222");
        this.listReleaseAssetBundle.Add(resourceMapBg);
        this.listReleaseAssetBundle.Add(resourceMapBgBg);

        spr2dMapBg.sprite2D = resourceMapBg.Asset as Sprite;
        spr2dMapBgBg.sprite2D = resourceMapBgBg.Asset as Sprite;

        FreshRetDiffBtn();
        FreshResetBtn();
        // Each node is wrapped in its own object[] as the argument handed to its spawned item.
        var argList = new ArrayList();
        foreach (var curNode in Singleton<TowerModel>.Instance.nodes)
        {
            argList.Add(new object[] { curNode });
        }
        //存储生成元素的容器
        string levelPrefabPath = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_TOWER_LevelPrefab;
        // The first callback handles each spawned item; yielding on the nested coroutine makes
        // InitView end only when spawning ends.
        yield return GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItemsWithNoGridSort(basePanel.grid[0].transform, argList, levelPrefabPath, 1.0f, (dragItem) =>
        {
            TowerItem curTower = dragItem as TowerItem;
            // Item objects are named by tower config id, and destroyed items remove themselves
            // from towers.
            curTower.name = curTower.towerNodeModel.vo.id + string.Empty;
            towers.Add(curTower);
            dragItem.destorySignal += (itemWhenDead) =>
            {
                towers.Remove(itemWhenDead as TowerItem);
            };
            //注册点击事件
            if (curTower.towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_NoPass)
            {
                // Only the matching state gets a handler: unlocked unpassed nodes challenge via
                // TowerState, passed nodes with an unopened box open it via BoxState, and opened
                // nodes with an event raise requestGetEventSignal; other states get none.
                UIEventListener.Get(curTower.transform.Find("TowerState").gameObject).onClick += requestChallenge;
            }
            if (curTower.towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox)
            {
                UIEventListener.Get(curTower.transform.Find("BoxState").gameObject).onClick += requestOpenBox;
            }
            if (curTower.towerNodeModel.curState == TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent)
            {
                curTower.requestGetEventSignal += requestOpenEvent;
            }
        }, () =>
        {
            // Centering is skipped when no fight tower is set or basePanel is gone.
            if (Singleton<TowerModel>.Instance.fight_tower_id != -1 && basePanel != null)
            {
                Debugger.Log("设置选择的爬塔节点" + Singleton<TowerModel>.Instance.fight_tower_id + "居中");
                //用来检测摆正位置的基础点(这里是基于scrollView来拿)
                Vector3[] corners = basePanel.scrollViews[0].panel.worldCorners;
                // worldCorners[0] and [2] are opposite corners of the scroll view panel, so their
                // midpoint is its center.
                Vector3 basicP = (corners[2] + corners[0]) * 0.5f;

                var tower = towers.Find(t => t.towerNodeModel.id == Singleton<TowerModel>.Instance.fight_tower_id);
                // dir moves the content by the node's offset from that center; for example, a
                // center at (0,0) and a node at (1,-2) give (-1,2). RestrictWithinBounds then
                // pulls the view back inside its limits.
                Vector3 dir = -1 * (tower.transform.Find("TowerState").transform.position - basicP);
                basePanel.scrollViews[0].MoveAbsolute(dir);
                basePanel.scrollViews[0].RestrictWithinBounds(true);
            }
        }));
    }

    public void RreshMainViewRequest()
    {
        GetTowerMainPacket requestPacket = new GetTowerMainPacket();
        GameMain.Instance.Send(requestPacket);
    }

    /// <summary>
    /// 挑战爬塔战斗精灵
    /// </summary>
    /// <param name="report"></param>
    private void OnTowerChanllengClick(BatteleScene_AreanUnitReport report)
    {
        // Unsubscribes itself first so a later fightSignal from the same report panel does not
        // start another battle unless requestChallenge subscribes again.
        report.fightSignal -= OnTowerChanllengClick;
        report.Hide();
        TowerNodeModel curNodeModel = report.nodeModel;

        // A new ReadyFightModel replaces any earlier one in shared fight data and is filled
        // completely before the switch to fightStart at the end.
        GameMain.Instance.dataPool.shareFightData.readyFightModel = new ReadyFightModel();
        GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal = false;
        Debugger.Log(" GameMain.instance.dataPool.roleInfo.tower.Count " + GameMain.Instance.dataPool.roleInfo.tower.Count);
        GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName = curNodeModel.arenaUnit.name;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType = com.torlebex.xxjn.proto.BattleType.BATTLE_TOWER;
        GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = new List<ReadyFightModel.MatrixUnit>();
        foreach (com.torlebex.xxjn.proto.MatrixUnit curUnit in curNodeModel.arenaUnit.unit)
        {
            int j;
            int k;
            GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(
                                       curUnit.pos,
                                     SideType.Right, out j, out k);
            GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix.Add(new ReadyFightModel.MatrixUnit { soulId = curUnit.soulId,
                                                                                                pos = curUnit.pos });

        }
        GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = 1;
        // The selectable hero list is every soul type from Util, and persistent data is keyed by
        // the tower kind.
        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList(Util.getAllSoulType());

        GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectMotherShipList();
        string persistUid = PersistentModel.GetIdentity(PersistentModel.Kind._tower);
        GameMain.Instance.dataPool.shareFightData.persistentData = PersistentModel.getPersistInstance(false, persistUid);

        Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.fightStart);
    }
}
