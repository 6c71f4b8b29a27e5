/*
 * Shows the daily guild donation options and sends a gold or diamond donation request. InitWidget
 * binds fixed label and button slots once and routes every button to BtnClick. OnEnable calls
 * initView, which reads donation costs and rewards from static config and the player's totals from
 * roleInfo. initView and BtnClick find the config row the same way, through a constant whose value
 * is a union donate row id. Both treat a donation as already made when its last time falls on or
 * after midnight of the current server date.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System;
using Core;
    public class GuildDonatePanel:PanelUnit 
    {
        public GetUnionInfoReponse model;

        public UILabel explainLab;
        public UILabel donateCostGoldLab;
        public UILabel donateCostDiamondLab;
        public UILabel totleDonateLab;
        public UILabel guilaGoldLab;
        public UILabel goldDonateStateLab;
        public UILabel diamondDonateStateLab;
        /// <summary>
        /// These hold the authored text of the two state labels, captured in InitWidget before
        /// initView overwrites it, so initView can put it back once donating is allowed again.
        /// </summary>
        private string goldDonateStateText;
        private string diamondDonateStateText;

        public GameObject goldDonateBtn;
        public GameObject diamondDonateBtn;


        public override void InitWidget() 
        {    
            explainLab = basePanel.label[0];
            donateCostGoldLab = basePanel.label[1];
            donateCostDiamondLab = basePanel.label[2];
            totleDonateLab = basePanel.label[3];
            guilaGoldLab = basePanel.label[4];
            goldDonateStateLab = basePanel.label[5];
            diamondDonateStateLab = basePanel.label[6];
            goldDonateStateText = goldDonateStateLab.text;
            diamondDonateStateText = diamondDonateStateLab.text;
            // Only slots 1 and 2 are kept, so initView can enable and disable them; every button,
            // these included, is told apart by GameObject name in BtnClick.
            goldDonateBtn = basePanel.btns[1];
            diamondDonateBtn = basePanel.btns[2];
            foreach (GameObject go in basePanel.btns)
	        {
                UIEventListener.Get(go).onClick += BtnClick;
	        }
        }

        public override void OnEnable() 
        {
            initView();
        }

        public void initView() 
        {
            // Gold and diamond each go through their own constant, so the two can point at
            // different union donate rows.
            CfgConstVo goldConst = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.GUILD_GOLD_DONATE_ID);
            CfgConstVo diamondConst = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.GUILD_DIAMOND_DONATE_ID);
            CfgUnionDonateVo goldDonateVo = GameMain.Instance.staticDataPool.configUnionDonatePool.GetStaticDataVo(goldConst.value);
            CfgUnionDonateVo diamondDonateVo = GameMain.Instance.staticDataPool.configUnionDonatePool.GetStaticDataVo(diamondConst.value);
            donateCostGoldLab.text = goldDonateVo.donate_gold.ToString();
            donateCostDiamondLab.text = diamondDonateVo.donate_diamond.ToString();
            totleDonateLab.text = GameMain.Instance.dataPool.roleInfo.union_donate.ToString();
            guilaGoldLab.text = GameMain.Instance.dataPool.roleInfo.union_money.ToString();
            // View slots 0 to 2 show the gold row's three rewards and slots 3 to 5 show the
            // diamond row's; any further slot keeps itemID 0 and is hidden. For example, if the
            // diamond row has reward_3 set to 0, slot 5 is hidden and only two diamond rewards
            // show.
            for (int i = 0; i < basePanel.view.Length; i++)
            {
				int itemID = 0;
				int num = 0;
                switch (i)
                {
                    case 0:
                        itemID = goldDonateVo.reward_1;
						num = goldDonateVo.num_1;
                        break;
                    case 1:
                        itemID = goldDonateVo.reward_2;
						num = goldDonateVo.num_2;
                        break;
                    case 2:
                        itemID = goldDonateVo.reward_3;
						num = goldDonateVo.num_3;
                        break;

                    case 3:
                        itemID = diamondDonateVo.reward_1;
						num = diamondDonateVo.num_1;
                        break;
                    case 4:
                        itemID = diamondDonateVo.reward_2;
						num = diamondDonateVo.num_2;
                        break;
                    case 5:
                        itemID = diamondDonateVo.reward_3;
						num = diamondDonateVo.num_3;
                        break;
                }
                if (itemID != 0)
                {
                    // Each reward is shown as an item drop of type 0 with the configured item id
                    // and count.
                    basePanel.view[i].GetComponent<BoxItemGrid>().InitModel(new object[] { BoxRewardType.item,new ItemDrop(){type = 0,itemId = itemID,num = num} });
                }
                else 
                {
                    basePanel.view[i].SetActive(false);
                }
            }
            // Midnight at the start of the server's current day. A donation at 10:00 today is not
            // earlier than it and counts as done, while one at 23:59 yesterday is earlier and does
            // not.
            DateTime today = new DateTime(GameTools.GetDateTimeFromServerTime().Year, GameTools.GetDateTimeFromServerTime().Month, GameTools.GetDateTimeFromServerTime().Day);
            DateTime goldDonateTime = GameTools.GetDateTimeFromNeedServerTime(GameMain.Instance.dataPool.roleInfo.union_last_gold_donate_time);
            DateTime diamondDonateTime = GameTools.GetDateTimeFromNeedServerTime(GameMain.Instance.dataPool.roleInfo.union_last_diamond_donate_time);
            // The label and button are reset to their initial state when a new day starts while
            // the panel is reused.
            if (goldDonateTime >= today)
            {
                // The state label gets the text for code 2040 and the button is disabled; BtnClick
                // shows the same text as a tip.
                goldDonateStateLab.text = GameTools.GetErrCodeText(2040);
                goldDonateBtn.GetComponent<SetButtonAtate>().SetState(false);
            }
            else
            {
                goldDonateStateLab.text = goldDonateStateText;
                goldDonateBtn.GetComponent<SetButtonAtate>().SetState(true);
            }
            if (diamondDonateTime >= today)
            {
                diamondDonateStateLab.text = GameTools.GetErrCodeText(2040);
                diamondDonateBtn.GetComponent<SetButtonAtate>().SetState(false);
            }
            else
            {
                diamondDonateStateLab.text = diamondDonateStateText;
                diamondDonateBtn.GetComponent<SetButtonAtate>().SetState(true);
            }

        }
        public void BtnClick(GameObject obj) 
        {
            // Recomputed on every click instead of reused from initView, so a click after midnight
            // passes the daily check even if the panel still shows the previous day's state.
            DateTime today = new DateTime(GameTools.GetDateTimeFromServerTime().Year, GameTools.GetDateTimeFromServerTime().Month, GameTools.GetDateTimeFromServerTime().Day);
            switch (obj.name)
            {
                case "guanbi":
                    GameTools.ClosePanelID(PANEL_ID.Guild_Donate_Panel);
                    break;
                // Checks run in order, daily limit first and then balance. The request is sent
                // only when both pass, with 2 for diamond here and 1 for gold below.
                case "donateDiamond":
                        CfgConstVo diamondConst = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.GUILD_DIAMOND_DONATE_ID);
                        CfgUnionDonateVo diamondDonateVo = GameMain.Instance.staticDataPool.configUnionDonatePool.GetStaticDataVo(diamondConst.value);
                        DateTime diamondDonateTime = GameTools.GetDateTimeFromNeedServerTime(GameMain.Instance.dataPool.roleInfo.union_last_diamond_donate_time);
                        if (diamondDonateTime >= today)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2040), 0f, false);
                            return;
                        }
                        if (GameMain.Instance.dataPool.roleInfo.diamond < diamondDonateVo.donate_diamond)
                        {
                            // A diamond balance below the cost opens a confirm panel whose confirm
                            // action is GameTools.buyDiamond, and nothing is sent.
                            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond, null, null);
                            return;
                        }
                        // No local state changes here; the labels stay as they are until initView
                        // runs again.
                        GGameMsgProcess.GetInstance().SendMemberDonateMessage(2);
                    
                    break;
                 case "donateGold":
                        CfgConstVo goldConst = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.GUILD_GOLD_DONATE_ID);
                        CfgUnionDonateVo goldDonateVo = GameMain.Instance.staticDataPool.configUnionDonatePool.GetStaticDataVo(goldConst.value);
                    DateTime goldDonateTime = GameTools.GetDateTimeFromNeedServerTime(GameMain.Instance.dataPool.roleInfo.union_last_gold_donate_time);
                        if (goldDonateTime >= today)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2040), 0f, false);
                            return;
                        }
                        if (GameMain.Instance.dataPool.roleInfo.gold < goldDonateVo.donate_gold)
                        {
                            // Mirrors the diamond branch, with text 2041 and GameTools.BuyGold as
                            // the confirm action.
                            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold, null, null);
                            return;
                        }
                        GGameMsgProcess.GetInstance().SendMemberDonateMessage(1);
                    break; 
            }
        }
    }
