/*
 * Handles server replies for the dial activity, the world-boss fight, guild management and the
 * guild resource war. Each handler casts the payload to a byte array, deserializes one
 * protobuf-net message from a MemoryStream, then writes its fields into shared singletons and
 * opens, closes or refreshes panels. The singletons are mostly DataPool's armyMgr, mActiveManager
 * and mGuildManager, plus GuildModel and ActivityModel. Boss handlers act only while the state
 * machine's current state is BossStart, and the state-and-time one also acts in gamsStart; the
 * dial and guild handlers have no state check. Many handlers act only on result 0, and the
 * defence-slot handlers rely on GuildModel values set before the request went out.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using DG.Tweening.Core;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;        
using System.Net.Mime;

namespace Core
{
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        public void OnResponseGetDialInfo(object obj)
        {
            // 更新数据
            Stream ms = new MemoryStream((byte[])obj);
            // The whole dial message goes to UpdateDialInfo with no result check, so any success
            // or error handling happens inside the active manager.
            GetDialResponse msgBody = Serializer.Deserialize<GetDialResponse>(ms);
            
            Singleton<DataPool>.Instance.mActiveManager.UpdateDialInfo(msgBody);
        }

        public void OnResponseDialResponse(object obj)
        {
            // 更新数据
            Stream ms = new MemoryStream((byte[])obj);
            // As with the dial info reply, the reward result is forwarded unfiltered to
            // UpdateGetRewardInfo.
            DialResponse msgBody = Serializer.Deserialize<DialResponse>(ms);

            Singleton<DataPool>.Instance.mActiveManager.UpdateGetRewardInfo(msgBody);
        }

        private void OnResposeBossPickPrize(object obj)
        {
            // A reply that arrives after the state machine has left BossStart is dropped without
            // its payload being read.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param;
                if (obj == null)
                {
                    _param = null;
                }
                else
                {
                    _param = (byte[])obj;
                }
                Stream ms = new MemoryStream(_param);
                PickPrizeResponse msgBody = Serializer.Deserialize<PickPrizeResponse>(ms);
                List<int> tempList = new List<int>();
                // Shuffles the prize ids by inserting each one at a random index from 0 to the
                // current list length. Random.Range with int arguments excludes its upper bound,
                // so Count + 1 also allows appending at the end. Example: for ids 5, 7, 9, the 5
                // gives [5], the 7 lands at index 0 or 1, and the 9 lands at index 0, 1 or 2, so
                // any order can result.
                foreach (int id in msgBody.prizeId)
                {
                    int tempInt = UnityEngine.Random.Range(0, tempList.Count + 1);
                    tempList.Insert(tempInt, id);
                }

                // Copies the shuffled ids into the award pool slot by slot. arrAwardPool must have
                // at least prizeId.Count entries, and slots past that count keep their previous
                // values.
                for (int i = 0; i < msgBody.prizeId.Count; i++)
                {
                    Singleton<DataPool>.Instance.armyMgr.arrAwardPool[i] = tempList[i];
                }

                // Runs after every slot is written, so anything it reads from arrAwardPool is the
                // shuffled set.
                Singleton<DataPool>.Instance.armyMgr.ShowCardDes();
            }
           
        }

        private void OnResposeBossExit(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                ExitResponse msgBody = Serializer.Deserialize<ExitResponse>(ms);

                // Only a zero result returns to the PK panel; any other result leaves the boss
                // screen as it is.
                if (msgBody.result == 0)
                {

                    Singleton<DataPool>.Instance.armyMgr.ReturnPkPanel();
                }
            }

        }

        private void OnResposeReviveCD(object obj)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param;
                if (obj == null)
                {
                    _param = null;
                }
                else
                {
                    _param = (byte[])obj;
                }
                Stream ms = new MemoryStream(_param);
                ClearReviveCdResponse msgBody = Serializer.Deserialize<ClearReviveCdResponse>(ms);
                // On success the fight panel is fetched through OpenPanelID and ShowAccountPanel
                // is called with false and 0; a failed result changes nothing.
                if (msgBody.result == 0)
                {
                    PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2, null);
                    // OpenPanelID returns a PanelUnit whose mRoot object carries the panel
                    // component, so the typed panel is reached with GetComponent.
                    BossFightPanelV2 tempPanel = panel.mRoot.GetComponent<BossFightPanelV2>();
                    tempPanel.ShowAccountPanel(false, 0);
                }
            }
        }

        private void OnResposeAccelerationReviveCd(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                AccelerationReviveCdResponse msgBody = Serializer.Deserialize<AccelerationReviveCdResponse>(ms);

                if (msgBody.result == 0)
                {
                    PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2, null);
                    BossFightPanelV2 tempPanel = panel.mRoot.GetComponent<BossFightPanelV2>();
                    // Passes the server's new revive cooldown to the fight panel instead of
                    // computing it on the client.
                    tempPanel.SetAccountReviveCdTime(msgBody.reviveCd);
                }
            }

        }

        private void OnResposeGetPeek(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                PeekResponse msgBody = Serializer.Deserialize<PeekResponse>(ms);
                if (msgBody.result == 0)
                {
                    // The numeric state is cast straight to BossActivityType. BossClose, and any
                    // value without a case, leave all data unchanged.
                    switch ((ActivityModel.BossActivityType)msgBody.state)
                    {
                        case ActivityModel.BossActivityType.BossClose:
                            
                            break;
                        case ActivityModel.BossActivityType.BossPrepare:
                            // The running total and the cache are reset before refilling, so
                            // repeated peeks replace earlier damage figures instead of adding to
                            // them.
                            Singleton<DataPool>.Instance.armyMgr.nSumHarm = 0;
                            Singleton<DataPool>.Instance.armyMgr.listCacheSoulHarm.Clear();
                            Singleton<DataPool>.Instance.armyMgr.nKillPoint = msgBody.killPoint;
                            for (int i = 0; i < msgBody.soulDamageUnit.Count; i++)
                            {
                                // CacheSoulHarm is filled field by field without new. C# allows
                                // this only for a struct whose fields are all assigned, so each
                                // Add stores a separate copy.
                                CacheSoulHarm cache;
                                cache.lDbID = msgBody.soulDamageUnit[i].soulDbId;
                                cache.nHarm = msgBody.soulDamageUnit[i].damage;
                                // Sums damage across units. Example: two units with 100 and 250
                                // damage give nSumHarm 350 and two cache entries.
                                Singleton<DataPool>.Instance.armyMgr.nSumHarm += cache.nHarm;
                                Singleton<DataPool>.Instance.armyMgr.listCacheSoulHarm.Add(cache);
                            }

                            Singleton<DataPool>.Instance.armyMgr.bPlayLiHui = true;
                            break;
                        // Battle does the same reset, refill and flag set as Prepare.
                        case ActivityModel.BossActivityType.BossBattle:
                            Singleton<DataPool>.Instance.armyMgr.nSumHarm = 0;
                            Singleton<DataPool>.Instance.armyMgr.listCacheSoulHarm.Clear();
                            Singleton<DataPool>.Instance.armyMgr.nKillPoint = msgBody.killPoint;
                            for (int i = 0; i < msgBody.soulDamageUnit.Count; i++)
                            {
                                CacheSoulHarm cache;
                                cache.lDbID = msgBody.soulDamageUnit[i].soulDbId;
                                cache.nHarm = msgBody.soulDamageUnit[i].damage;
                                Singleton<DataPool>.Instance.armyMgr.nSumHarm += cache.nHarm;
                                Singleton<DataPool>.Instance.armyMgr.listCacheSoulHarm.Add(cache);
                            }

                            Singleton<DataPool>.Instance.armyMgr.bPlayLiHui = true;
                            break;
                        case ActivityModel.BossActivityType.BossRetention:
                            // Retention only raises the flag; kill points and the damage cache
                            // keep their current values.
                            Singleton<DataPool>.Instance.armyMgr.BStartBossRetention = true;
                            break;
                    }
                }
            }
        }

        public void OnResposePeekFinish(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                PeekFinishResponse msgBody = Serializer.Deserialize<PeekFinishResponse>(ms);

                // No result field is checked; the revive cooldown from the message is handed
                // straight to the revive panel flow.
                Singleton<DataPool>.Instance.armyMgr.ShowRevivePanleProcess(msgBody.reviveCd);
                
            }
        }

        private void OnResposeGetInspire(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                InspireResponse msgBody = Serializer.Deserialize<InspireResponse>(ms);
                if (msgBody.result == 0)
                {
                   
                    // On a successful inspire the purchase panel is closed, and the hero-selection
                    // panel is opened or fetched so its labels can be refreshed.
                    GameTools.ClosePanelID(PANEL_ID.BossBuyMoralePanel);
                    
                    PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.BossSelectHeroPanelV2, null);
                    panel.mRoot.GetComponent<BossSelectHeroPanelV2>().SetShowDiamondLab();
                    // nMorale is written between the two label calls. The diamond label is
                    // refreshed before it, and anything SetShowMoraleLab reads from nMorale sees
                    // the server's new morale.
                    Singleton<DataPool>.Instance.armyMgr.nMorale = msgBody.morale;
                    panel.mRoot.GetComponent<BossSelectHeroPanelV2>().SetShowMoraleLab();
                   
                    
                }
            }
            
        }

        private void OnResposeGetBossMain(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                GetBossMainResponse msgBody = Serializer.Deserialize<GetBossMainResponse>(ms);
                // The whole reply is kept as bossTestPanelData, and the checks below read from
                // that stored copy.
                Singleton<DataPool>.Instance.armyMgr.bossTestPanelData = msgBody;
                Singleton<DataPool>.Instance.armyMgr.nKillPoint = Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.killPoint;
                // When extra is absent, the boss HP values from the previous reply stay in place.
                if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.extra != null)
                {
                    Singleton<DataPool>.Instance.armyMgr.fBossCurHp = Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.extra.bossHp;
                    Singleton<DataPool>.Instance.armyMgr.fBossMaxHp = Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.extra.bossMaxHp;
                }
                
          
                if (msgBody.extra != null && msgBody.extra.ranks != null)
                {
                    // Clear acts on the list held before the assignment, which may belong to an
                    // earlier stored message; listTop then refers to this reply's ranks. An empty
                    // but non-null ranks list still replaces the leaderboard here.
                    Singleton<DataPool>.Instance.armyMgr.listTop.Clear();
                    Singleton<DataPool>.Instance.armyMgr.listTop = msgBody.extra.ranks;
                }
                
                Singleton<DataPool>.Instance.armyMgr.nMorale = msgBody.morale;

                
                
                
                // The fight starts only when the reply lists roles and the kill points are below
                // client constant 86. A non-zero reviveCd enters the fight state, first turning an
                // ExitBattle main type into UpdateScence; a zero reviveCd enters the ready state.
                // Example: with roles present and kill points under the limit, reviveCd 12 gives
                // fight and reviveCd 0 gives ready, and both broadcast BossFightStart.
                if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.roles.Count != 0 && Singleton<DataPool>.Instance.armyMgr.nKillPoint < GameTools.GetConstForClientValue(86))
                {
                    if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.reviveCd != 0)
                    {
                        if (Singleton<DataPool>.Instance.armyMgr.mBossMainType == BossMainType.ExitBattle)
                        {
                            Singleton<DataPool>.Instance.armyMgr.mBossMainType = BossMainType.UpdateScence;
                        }

                        CurBossManager.current.SwitchState(BossCurLevelState.fight);
                    }
                    else
                    {
                        CurBossManager.current.SwitchState(BossCurLevelState.ready);
                    }

                    Messenger.Broadcast("BossFightStart");
                }
                else if (Singleton<DataPool>.Instance.armyMgr.mBossMainType == BossMainType.UpdateScence)
                {
                    // Reached only when the fight condition fails and the main type is
                    // UpdateScence; other main types get no state switch and no broadcast.
                    CurBossManager.current.SwitchState(BossCurLevelState.ready);
                    Messenger.Broadcast("BossUpdateFightPanel");
                }

                

                // Runs on every reply handled in BossStart, whichever branch above was taken.
                Singleton<DataPool>.Instance.armyMgr.CreateAthleticALL();
            }
            
        }

        private void onResponseBossStateAndTime(object obj)
        {
            // Unlike the other boss handlers, this one also runs in the gamsStart state.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString() || Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.gamsStart.ToString())
            {
                byte[] tempparam = (byte[])obj;
                Stream tempms = new MemoryStream(tempparam);
                GetWBStateAndTimeResponse tempbody = Serializer.Deserialize<GetWBStateAndTimeResponse>(tempms);
                // The state and left seconds are stored on ActivityModel before the countdown is
                // shown.
                Singleton<ActivityModel>.Instance.curType = (ActivityModel.BossActivityType)tempbody.state;
                Singleton<ActivityModel>.Instance.nLeftSecs = tempbody.leftSecs;
                // ShowCountDown receives false inside the boss scene and true in gamsStart.
                if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
                {
                    Singleton<DataPool>.Instance.armyMgr.ShowCountDown(false);
                }
                else
                {
                    Singleton<DataPool>.Instance.armyMgr.ShowCountDown(true);
                }
            }
        }

        private void OnResposeWorldBossUnit(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                WorldbossUnit msgBody = Serializer.Deserialize<WorldbossUnit>(ms);
                Singleton<DataPool>.Instance.armyMgr.bossUnit = msgBody;
                // The leaderboard is replaced only when the unit carries at least one rank, so an
                // empty ranks list keeps the previous top list. The main-info handler above
                // replaces it on any non-null list.
                if (msgBody.ranks.Count > 0)
                {
                    Singleton<DataPool>.Instance.armyMgr.listTop.Clear();
                    Singleton<DataPool>.Instance.armyMgr.listTop = msgBody.ranks;
                }
               
                // Listeners of BossWorldUnit get the message before armyMgr.SetWorldbossUnit is
                // called with it.
                Messenger.Broadcast<WorldbossUnit>("BossWorldUnit", msgBody);

                Singleton<DataPool>.Instance.armyMgr.SetWorldbossUnit(msgBody);
            }
           
        }

        private void onResponseRetentionInfo(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                GetRetentionInfoResponse msgBody = Serializer.Deserialize<GetRetentionInfoResponse>(ms);
                // A null message is skipped, leaving the previous retention data and the lottery
                // display untouched.
                if (msgBody != null)
                {
                    Singleton<DataPool>.Instance.armyMgr.bossRetentionInfoData = msgBody;
                    Singleton<DataPool>.Instance.armyMgr.ShowLotteryData();
                }
            }
        }

        private void onResponseBossPickPrizeReceive(object arg)
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName == GameStateManager.LevelState.BossStart.ToString())
            {
                byte[] _param = (byte[])arg;
                Stream ms = new MemoryStream(_param);
                PickPrizeReceiveResponse msgBody = Serializer.Deserialize<PickPrizeReceiveResponse>(ms);
                if (msgBody != null)
                {
                    // Kill points are updated before the single card for the received prize id is
                    // shown.
                    Singleton<DataPool>.Instance.armyMgr.nKillPoint = msgBody.killPoint;
                    Singleton<DataPool>.Instance.armyMgr.ShowCardDescOne(msgBody.prizeId);
                }
            }
        }

        #region 和公会相关的网络消息相关函数
        //重置徽章
        private void OnResponseResetUnionEmblem(object param)
        {
            byte[] _param = (byte[])param;
            Stream ms = new MemoryStream(_param);
            ResetUnionEmblemResponse msgBody = Serializer.Deserialize<ResetUnionEmblemResponse>(ms);

            // Only a zero result shows the tip for text code 3178 and refreshes the create panel;
            // failures are silent.
            if (msgBody.result == 0)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3178));
                Singleton<DataPool>.Instance.mGuildManager.refreshGuildCreatePanel();
            }
            
        }

        //创建公会
        public void OnResponseCreateGuild(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms1 = new MemoryStream(_param);
            CreateUnionReponse msgBody1 = Serializer.Deserialize<CreateUnionReponse>(ms1);
            // On success the tip appears, the own-guild panel is shown, and only then is the
            // create panel closed.
            if (msgBody1.result == 0)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3177));
                Singleton<DataPool>.Instance.mGuildManager.showMyGuildPanel();
                GameTools.ClosePanelID(PANEL_ID.Guild_Create_Panel);
            }
            
        }

        //获取公会详细信息
        public void OnGetGuildInfo(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms1 = new MemoryStream(_param);
            GetUnionInfoReponse msgBody1 = Serializer.Deserialize<GetUnionInfoReponse>(ms1);

            // The union name is copied into both roleInfo and roleModel so the two stay equal. It
            // is written only when it differs from roleInfo's value.
            if (msgBody1.name != Singleton<DataPool>.Instance.roleInfo.union_name)
            {
                Singleton<DataPool>.Instance.roleInfo.union_name = msgBody1.name;
                Singleton<DataPool>.Instance.roleModel.union_name = msgBody1.name;
            }
            // With no result check, the reply always replaces mineGuildInfo, which the name,
            // notice and join-rule handlers later write into.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo = msgBody1;
            Singleton<DataPool>.Instance.mGuildManager.refreshGuildInfoPanel();
        }

        //获取公会列表
        public void OnGetGuildList(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms1 = new MemoryStream(_param);
            GetUnionListReponse msgBody1 = Serializer.Deserialize<GetUnionListReponse>(ms1);

            //根据页码，缓存每一页的数据
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.guildDic[msgBody1.page] = msgBody1.unit;
            // The page indexer overwrites any earlier cache entry for the same page, and
            // currentPage is set before refreshGuildList runs.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.currentPage = msgBody1.page;
            Singleton<DataPool>.Instance.mGuildManager.refreshGuildList();

        }

        //申请加入公会
        public void OnResponseApply(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            ApplyUnionResponse msgBody = Serializer.Deserialize<ApplyUnionResponse>(ms);

            // The full reply, success or failure, is handed to onApplyCallback.
            Singleton<DataPool>.Instance.mGuildManager.onApplyCallback(msgBody);
        }
        
        //获取公会申请消息列表
        public void OnGetMessageList(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            GetUnionMessageListResponse msgBody = Serializer.Deserialize<GetUnionMessageListResponse>(ms);

            if (msgBody.result == 0)
            {
                // On success the message list is replaced as a whole and the view refreshed; a
                // failure keeps the old list.
                Singleton<DataPool>.Instance.mGuildManager.mGuildModel.messageList = msgBody.unit;
                Singleton<DataPool>.Instance.mGuildManager.refreshMessageList();
            }
            
        }

        //查找公会
        public void OnResponseSearchGuild(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            SearchUnionReponse msgBody = Serializer.Deserialize<SearchUnionReponse>(ms);

            // A zero result stores the found guild and opens the result panel; any other result
            // shows the tip for code 2064.
            if (msgBody.result == 0)
            {
                Singleton<DataPool>.Instance.mGuildManager.mGuildModel.searchedGuild = msgBody.unit;
                GameTools.OpenPanelID(PANEL_ID.Guild_Search_Result_Panel, null);
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2064));
            }
        }

        //查找公会成员列表
        public void OnGetMemberList(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            GetUnionMemberListReponse msgBody = Serializer.Deserialize<GetUnionMemberListReponse>(ms);

            if (msgBody.result == 0)
            {
                // Uses the same replace-then-refresh pattern as the message list; a failure keeps
                // the previous member list.
                Singleton<DataPool>.Instance.mGuildManager.mGuildModel.memberList = msgBody.unit;
                Singleton<DataPool>.Instance.mGuildManager.refreshGuildMemberList();
            }

        }

        //邀请玩家加入公会
        public void OnResponseInvite(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            InviteRoleReponse msgBody = Serializer.Deserialize<InviteRoleReponse>(ms);

            // Success shows a tip and closes the invite panel; a failure leaves the panel open and
            // shows no tip.
            if (msgBody.result == 0)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2063));
                GameTools.ClosePanelID(PANEL_ID.Guild_Invite_Panel);

            }
        }

        //操作成员职位
        public void OnResponseOperateMemberJob(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            OperateMemberJobReponse msgBody = Serializer.Deserialize<OperateMemberJobReponse>(ms);
            // operate is an int compared against the enum values. Promote passes true, and Demote
            // and Remove pass false. Other values do nothing, and the result field is not checked.
            switch (msgBody.operate)
            { 
                case (int)OperateMemberJobReponse.Operate.GuildPromote:
                    Singleton<DataPool>.Instance.mGuildManager.changeGuildMemnerInfo(msgBody.unit, true);
                    break;
                case (int)OperateMemberJobReponse.Operate.GuildDemote:
                    Singleton<DataPool>.Instance.mGuildManager.changeGuildMemnerInfo(msgBody.unit, false);
                    break;

                case (int)OperateMemberJobReponse.Operate.GuildRemove:
                    Singleton<DataPool>.Instance.mGuildManager.changeGuildMemnerInfo(msgBody.unit, false);
                    break;

            }
        }

        //会长修改公会名称
        public void OnResponseChangeGuildName(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            ChangeUnionNameReponse msgBody = Serializer.Deserialize<ChangeUnionNameReponse>(ms);

            // Requires mineGuildInfo to have been filled by the guild info reply, since its name
            // is written directly below.
            if (msgBody.result == 0)
            {
                //这个操作会修改角色的名称
                if (msgBody.name != Singleton<DataPool>.Instance.roleInfo.union_name)
                {
                    Singleton<DataPool>.Instance.roleInfo.union_name = msgBody.name;
                    Singleton<DataPool>.Instance.roleModel.union_name = msgBody.name;
                }
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2058));
                Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.name = msgBody.name;

                // Both the info panel and the management panel are refreshed, as in the notice and
                // join-rule handlers.
                Singleton<DataPool>.Instance.mGuildManager.refreshGuildInfoPanel();
                Singleton<DataPool>.Instance.mGuildManager.refreshGuildGuanliPanel();
            }
            
        }

        //会长修改公会公告
        public void OnResponseChangeGuildNotice(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            ChangeUnionNoticeReponse msgBody = Serializer.Deserialize<ChangeUnionNoticeReponse>(ms);

            if (msgBody.result == 0)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2061));
                // Only the notice in the cached guild info changes; the rest of mineGuildInfo is
                // kept.
                Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.notice = msgBody.notice;

                Singleton<DataPool>.Instance.mGuildManager.refreshGuildInfoPanel();
                Singleton<DataPool>.Instance.mGuildManager.refreshGuildGuanliPanel();
            }

        }

        //会长修改公会加入条件
        public void OnResponseChangeJoinRule(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            ChangeJoinRuleReponse msgBody = Serializer.Deserialize<ChangeJoinRuleReponse>(ms);

            if (msgBody.result == 0)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2059));
                // The reply's level becomes limit_level in the cached guild info, which must
                // already exist.
                Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.limit_level = msgBody.level;

                Singleton<DataPool>.Instance.mGuildManager.refreshGuildInfoPanel();
                Singleton<DataPool>.Instance.mGuildManager.refreshGuildGuanliPanel();
            }

        }

        //会长解散公会
        public void OnResponseDismissGuild(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            DismissUnionReponse msgBody = Serializer.Deserialize<DismissUnionReponse>(ms);

            // Success switches to the guild list panel and closes the management panel; a failure
            // changes nothing.
            if (msgBody.result == 0)
            {
                Singleton<DataPool>.Instance.mGuildManager.showGuildListdPanel();
                GameTools.ClosePanelID(PANEL_ID.Guild_guanli_Panel);
            }
        }

        //处理申请消息
        public void OnResponseHandApply(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            HandleApplyMessageResponse msgBody = Serializer.Deserialize<HandleApplyMessageResponse>(ms);

            // A result of 1 re-requests the whole message list and returns. Any other result, 0
            // included, removes only the handled message by its id. Example: result 1 triggers a
            // fresh list request, while result 0 deletes the item for message_id.
            if (msgBody.result == 1)
            {
                GetInstance().SendMessageGetMessageList();
                return;
            }

            Singleton<DataPool>.Instance.mGuildManager.deleteGuildMessageItem(msgBody.message_id);
        }

        //玩家捐献
        public void OnResponseMemberDonate(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            MemberDonateReponse msgBody = Serializer.Deserialize<MemberDonateReponse>(ms);
            if (msgBody.result == 0)
            {
                // After a successful donation a fresh guild info request is sent, and the reward
                // panel is shown with the reply's reward.
                GetInstance().SendMessageGetGuildInfo();
                
                Singleton<SceneMgr>.Instance.CreateCommandPanel(msgBody.reward, null);

                // The donate config entry for the reply's type supplies union_money and donate.
                // These replace the placeholders in text code 2062 before the one-element array is
                // joined into the tip.
                CfgUnionDonateVo vo = GameMain.Instance.staticDataPool.configUnionDonatePool.GetStaticDataVo(msgBody.type);
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetArrStringToString(new string[]{
                    GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2062), new string[]{
                        vo.union_money.ToString(),
                        vo.donate.ToString()
                    })}));

                Singleton<DataPool>.Instance.mGuildManager.refreshGuildMemberDonate();
            }
            
        }

        //打开随机公会列表
        public void OnGetRandomGuildList(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            GetRandomUnionListReponse msgBody = Serializer.Deserialize<GetRandomUnionListReponse>(ms);

            if (msgBody.result == 0)
            {
                // An empty list shows the tip for code 1010 and returns, keeping the previously
                // stored random list.
                if (msgBody.unit.Count == 0)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1010));
                    return;
                }


                Singleton<DataPool>.Instance.mGuildManager.mGuildModel.guildRandomList = msgBody.unit;

                // The panel is looked up in the current scene's panels collection; if that entry
                // is not a GuildRandomListPanel, the as cast yields null.
                GuildRandomListPanel panel =
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Guild_RandomList_Panel] as
                        GuildRandomListPanel;
                // A visible panel is refreshed in place; otherwise the panel is opened.
                if (panel.isVisable == true)
                {
                    Singleton<DataPool>.Instance.mGuildManager.refreshRandomGuildList();
                }
                else
                {
                    GameTools.OpenPanelID(PANEL_ID.Guild_RandomList_Panel, null);
                }

   
               
            }

        }

        //退出公会
        public void OnResponseExitGuild(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            ExitUnionReponse msgBody = Serializer.Deserialize<ExitUnionReponse>(ms);

            if (msgBody.result == 0)
            {
                // Leaving clears the union name on both roleInfo and roleModel, the same pair the
                // guild info reply keeps in step.
                Singleton<DataPool>.Instance.roleInfo.union_name = string.Empty;
                Singleton<DataPool>.Instance.roleModel.union_name = string.Empty;
                Singleton<DataPool>.Instance.mGuildManager.showGuildListdPanel();
                GameTools.ClosePanelID(PANEL_ID.Guild_guanli_Panel);
            }
        }

        #endregion

        #region 和公会资源争夺战相关的tcp消息处理函数

        //获取防守请求
        public void OnResponseGetResDefMain(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            GetGuildDefenceSoulsResponse msgBody = Serializer.Deserialize<GetGuildDefenceSoulsResponse>(ms);

           
            // The defence reply goes straight to the panel refresh without being stored here.
            Singleton<DataPool>.Instance.mGuildManager.RefreshGuildResWarDefPanel(msgBody);
        }

        //添加灵魂到防守阵
        public void OnResponseAddResDef(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            AddDefenceSoulResponse msgBody = Serializer.Deserialize<AddDefenceSoulResponse>(ms);

            // The server's full defence list replaces resDefInfo before any slot matching.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.resDefInfo = msgBody.defence_soul;

            // Finds the entry whose pid equals curAddSoulDbId, set before the request, and puts it
            // at slot resDefIndex. If several entries match, the last one written wins.
            foreach (var defenceSoul in msgBody.defence_soul)
            {
                if (defenceSoul.pid == Singleton<GuildModel>.Instance.curAddSoulDbId)
                {
                    Singleton<GuildModel>.Instance.setResDefHeroList(Singleton<GuildModel>.Instance.resDefIndex, defenceSoul);
                }    
            }

            Singleton<DataPool>.Instance.mGuildManager.RefreshGuildResDefPanel();
        }

        //撤销防守
        public void OnResponseRemoveResDef(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            CancelDefenceSoulResponse msgBody = Serializer.Deserialize<CancelDefenceSoulResponse>(ms);

            // A reward panel appears only when the reply returns more than zero gold.
            if (msgBody.reward_gold > 0)
            {
                CommonReward reward = new CommonReward();
                reward.gold = msgBody.reward_gold;
                Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);
            }

            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.resDefInfo = msgBody.defence_soul;
            // The slot removed is resDefIndex, which must still hold the value chosen before the
            // request was sent.
            Singleton<GuildModel>.Instance.removeResDefHero(Singleton<GuildModel>.Instance.resDefIndex);
           
            Singleton<DataPool>.Instance.mGuildManager.RefreshGuildResDefPanel();
        }

        //撤销防守（之间领取奖励）
        public void OnResponseGetResDefReward(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            GetRewardDefenceSoulResponse msgBody = Serializer.Deserialize<GetRewardDefenceSoulResponse>(ms);

            // Unlike the cancel reply, this always shows the reward panel, even for zero gold, and
            // it does not replace resDefInfo.
            CommonReward reward = new CommonReward();
            reward.gold = msgBody.reward_gold;
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);

            
            // Removes the same resDefIndex slot as the cancel reply.
            Singleton<GuildModel>.Instance.removeResDefHero(Singleton<GuildModel>.Instance.resDefIndex);

            Singleton<DataPool>.Instance.mGuildManager.RefreshGuildResDefPanel();
        }

        //进入资源争夺主界面
        public void OnResponseGetResWarMain(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            GetMainResponse msgBody = Serializer.Deserialize<GetMainResponse>(ms);

            // The main reply is stored before the panel is shown.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mainResWarInfo = msgBody;

            Singleton<DataPool>.Instance.mGuildManager.showGuildResWarPanel();
        }

        //进入挑战前的准备
        public void OnResponseReadyBattle(object arg)
        {
            byte[] _param = (byte[])arg;
            Stream ms = new MemoryStream(_param);
            ReadyWarResponse msgBody = Serializer.Deserialize<ReadyWarResponse>(ms);

            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = null;
            // The reply is wrapped in a new ResWarInfo and stored before the attacker panel opens.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = new ResWarInfo(msgBody);

            Singleton<DataPool>.Instance.mGuildManager.showGuildResWarAttakerPanel();
        }
        #endregion
    }

}
