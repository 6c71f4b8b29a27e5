/*
 * Handles hero skill-upgrade and remould requests for the hero held by the HeroDetailModel in
 * AppFacade's model map. AskGaiZao checks quality and fragment count, then opens a confirm panel.
 * Its confirm callback, request_reform, checks gold, records the current attributes in
 * ReformConfirmResult and sends RemouldSoulPacket.
 */
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;
using Core;
using JNDebugger;

public class SoulCtrl : Singleton<SoulCtrl> {
	public  bool bViewLockSkill;
	public string bUnLockSkillName= string.Empty;
	public CurTab curTab;
	public int selectSoulIndexByQuickBeStrongPanel;
	public System.Collections.Generic.List<int> oldEquipDetails=new System.Collections.Generic.List<int>();

	public	HeroDetailModel heroModel
	{
		get
		{
			return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel;
		}
	}

	public void AskSkillLevelUp(int ask_skill_index)
	{
		// The index is stored on the model before sending, so the later response can find which
		// skill was asked for.
		heroModel.ask_skill_index = ask_skill_index;
		GGameMsgProcess.GetInstance().SendSkillLevelUp((long)heroModel.soul.id, heroModel.ask_skill_index);
	}
	
	public	void AskGaiZao()
	{
		if (heroModel.soul.quality == SystemDataContant.soulMaxQuality) {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8035), 0.0f, false);
            return;
		}
		// remould_num and remould_gold are comma lists indexed by quality minus 1. Example:
		// quality 2 with "10,20,40" selects 20.
		int nNum=int.Parse(heroModel.heroVo.remould_num.Split(',')[heroModel.soul.quality-1]);
		int num=GameMain.Instance.dataPool.GetHeroFragMentNum(heroModel.soul.soulId);
	
		if (num < nNum) {
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8036), 0.0f, false);
			return;
		}
		int gold=int.Parse(heroModel.heroVo.remould_gold.Split (',')[heroModel.soul.quality - 1]);
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8037, heroModel.heroVo.name.ToString(), gold.ToString()), this.request_reform, null, null, null);
    }

    private void request_reform(System.Object obj)
    {
        // Gold is checked when the player confirms, not when the dialog opens. A shortfall opens a
        // buy-gold confirm instead of sending.
        if (GameMain.Instance.dataPool.roleInfo.gold < int.Parse(heroModel.heroVo.remould_gold.Split(',')[heroModel.soul.quality - 1]))
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold, null, null, null);
        }
        else
        {
            ReformConfirmResult updatePanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ReformConfirmResult] as ReformConfirmResult;
            updatePanel.soul = heroModel.soul;
            // Attribute entries 7 to 10 are captured before the packet goes out, so the result
            // panel holds the values from before the remould.
            updatePanel.inithP = (int)Singleton<DataPool>.Instance.getHeroAttribute(heroModel.soul.id, true)[7];
            Debugger.Log(" updatePanel.inithP "+ updatePanel.inithP);
            updatePanel.inithP2 = (int)Singleton<DataPool>.Instance.getHeroAttribute(heroModel.soul.id, true)[8];
            updatePanel.inithP3 = (int)Singleton<DataPool>.Instance.getHeroAttribute(heroModel.soul.id, true)[9];
            updatePanel.inithP4 = (int)Singleton<DataPool>.Instance.getHeroAttribute(heroModel.soul.id, true)[10];
            RemouldSoulPacket reformSoul = new RemouldSoulPacket();
            reformSoul.data.id = heroModel.soul.id;
            Debugger.Log("reformSoul.data.id "+ reformSoul.data.id);
            GameMain.Instance.Send(reformSoul);
        }
    }
}
