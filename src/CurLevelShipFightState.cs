/*
 * Runs the ship battle phase. On entry it looks up the battle-start dialogs for the current
 * instance. If any exist and the level's star count is zero, they are shown one panel at a time in
 * ascending id order, and the ship fight starts after the last panel is clicked; otherwise the
 * fight starts at once.
 */
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using UnityEngine;

public class CurLevelShipFightState:FsmState  {
 

    GameObject battleDialogPanel;
    List<CfgStoryDialogVo> listDialogVo;

    //剧情对话索引 
    int dialIndex = 0;

    public override void DoBeforeEntering()
    {

        listDialogVo = Singleton<StaticDataPool>.Instance.configStoryDialogPool.GetListVoBySceneIdAndResponseType(GameMain.Instance.dataPool.shareFightData.readyFightModel.ectype_ectypeId, DialResponseType.dialResponseBattleStart);
        if ((listDialogVo != null) && (listDialogVo.Count > 0) && (CurLevelManager.current.nStar==0))
        {
            listDialogVo.Sort(SortDialogById);
            AddDialogTipPanel();
            return;
        }

		StartShipFight();
     
    }

	/// <summary>
	/// Comparison for List.Sort that orders dialogs by ascending id; equal ids compare as 0.
	/// </summary>
	public int SortDialogById(CfgStoryDialogVo vL, CfgStoryDialogVo vR)
	{
		if (vL.id > vR.id)
		{
			return 1;
		}
		else if (vL.id == vR.id)
		{
			return 0;
		}
		return -1;
	}

    public void AddDialogTipPanel()
    {
		string path = GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.BatteleDialogPanel);
		battleDialogPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject,
			path, ".prefab", CyraNia.Resource.ResourceType.ASSET);
        BattleBossDiaglo battleBossDiaglo = battleDialogPanel.GetComponent<BattleBossDiaglo>();

        List<CfgStoryDialogVo> listDialogVo2 = listDialogVo;
        // Shows the dialog at dialIndex and then advances it. With three dialogs, successive calls
        // show indexes 0, 1 and 2; after the third, dialIndex equals Count, so a click on that
        // panel starts the fight.
        CfgStoryDialogVo dialVo = listDialogVo2[dialIndex++];
        List<ConfigHeroVo> cfgHeroVoList = Singleton<StaticDataPool>.Instance.configHeroPool.GetList();
        ConfigHeroVo heroVo = cfgHeroVoList.Find(t => t.id==dialVo.girl_id);

        battleBossDiaglo.SetDialType((DialogType)dialVo.dialog_type);
        battleBossDiaglo.SetContent(dialVo.girl_id, heroVo.name, dialVo.dialog_desc);

        if (dialIndex < listDialogVo.Count)
        {
			battleBossDiaglo.clickSignal += AddDialogTipPanel;
        } 
        else
        {
			battleBossDiaglo.clickSignal += StartShipFight; 
        }

    }



	private void StartShipFight()
	{
		Singleton<ShipFightModel>.Instance.Init();
		Singleton<ShipFightCtrl>.Instance.Init();

		Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.FightScene);

		// When ECM judgement is needed, only the info panel opens here and this method does not
		// start the ship controller.
		if (Singleton<ShipFightModel>.Instance.NeedECMJudge())//需要判断ecm雷达干扰效果
		{
			GameTools.OpenPanelID(PANEL_ID.ReadyToCarrierBattleInfoPanel);
		}
		else
		{
			Singleton<ShipFightCtrl>.Instance.mStart();
			FightControlPanel panelScope = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FightControlPanel] as FightControlPanel;
			if (panelScope != null)
			{
				panelScope.shipBattlePanel.gameObject.SetActive(true);
			}
		}
	}

}
