/*
 * Applies server replies and pushes for the guild resource war, the forces war, expeditions,
 * energy purchase, mail, online gifts, welfare activities, level rewards and seven-day rewards.
 * Most handlers receive the raw protobuf payload boxed as object, cast it to a byte array, wrap it
 * in a MemoryStream and deserialize one message type with ProtoBuf.Serializer; a few ignore the
 * argument. Results are written into shared singletons such as DataPool, GuildModel,
 * MilitaryManager and the mail and reward models, and panels found in
 * SceneMgr.Instance.current.panels are then refreshed, often only while visible. The resource-war
 * handlers look up hero models in GuildFightHeroModelPool by soul id, so those entries must
 * already exist when soul, crystal and bullet pushes arrive.
 */
using System;
using System.IO;
using com.lorlatra.battlemodule;
using System.Collections.Generic;

namespace Core
{
    public partial class GGameMsgProcess:GTCPMsgProcess
    {
        #region 势力战
        public void OnChangeSoulBattleState(object arg)
        {
            // The cast throws if the argument is not a byte array; the same cast, wrap and
            // Deserialize sequence opens every handler below that reads its message.
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.ChangeSoulBattleStateResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.ChangeSoulBattleStateResponse>(stream);
            if (msg.result == com.torlebex.xxjn.proto.ErrorCode.ERR_SUCCEED)
            {
            }
        }
        /// <summary>
        /// 开始匹配对手响应
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseJoinBattle(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.ReadyWarResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.ReadyWarResponse>(stream);
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = null;
            // A new ResWarInfo built from the whole response replaces any pending one before the
            // attacker panel is shown, so the panel opened on the next line reads this response's
            // data.
            Singleton<DataPool>.Instance.mGuildManager.mGuildModel.readyBattleInfo = new ResWarInfo(msg);
            Singleton<DataPool>.Instance.mGuildManager.showGuildResWarAttakerPanel();
        }
        /// <summary>
        /// 有玩家进入
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseHasRoleJoin(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushAttackRoleJoin msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushAttackRoleJoin>(stream);
            // The role from the push goes to insertTeam; leaving uses LeaveTeam with the same kind
            // of role field.
            Singleton<DataPool>.Instance.mGuildManager.insertTeam(msg.role);
        }

        /// <summary>
        /// 有玩家离开
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseHasRoleLeave(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushAttackRoleLeave msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushAttackRoleLeave>(stream);
            Singleton<DataPool>.Instance.mGuildManager.LeaveTeam(msg.role);
        }
        /// <summary>
        /// 设置出战阵法响应
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseSetAttackSouls(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushSetAttackSouls msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushSetAttackSouls>(stream);
            // A formation change is applied through the same insertTeam call used when a role
            // joins, passing the role carried in the push.
            Singleton<DataPool>.Instance.mGuildManager.insertTeam(msg.role);
        }
        /// <summary>
        /// 准备开始战斗
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseReadyStartWar(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushWarReady msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushWarReady>(stream);
            // initReadyModelData must run before the loop below, because the loop reads
            // GuildModel.defWarSouls by each slot's soul_pid and every nonzero pid in def_pos must
            // be present there.
            Singleton<GuildModel>.Instance.initReadyModelData(msg);
            // A fresh ReadyFightModel replaces the shared one, so selection and enemy layout from
            // an earlier fight do not carry over.
            GameMain.Instance.dataPool.shareFightData.readyFightModel = new ReadyFightModel();
            GameMain.Instance.dataPool.shareFightData.readyFightModel.SetSelectHeroList(Util.getAllSoulType());
            // The enemy layout is rebuilt from the defender positions in this push only.
            GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix = new List<ReadyFightModel.MatrixUnit>();
            foreach (com.torlebex.xxjn.proto.WarPos tempPos in msg.def_pos)
            {
                // Slots whose soul_pid is 0 or less are skipped as empty; for example def_pos
                // entries (idx 0, pid 12) and (idx 1, pid 0) produce one unit at pos 0 with the
                // sid stored for pid 12.
                if (tempPos.soul_pid > 0)
                {
                    ReadyFightModel.MatrixUnit temp = new ReadyFightModel.MatrixUnit()
                    {
                        soulId = Singleton<GuildModel>.Instance.defWarSouls[tempPos.soul_pid].sid,
                        pos = tempPos.idx
                    };
                    GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyMatrix.Add(temp);
                }
                
            }
            
            // These fields are set before SwitchState, which is the last step, so the model is
            // complete when the GuildResWar state is entered.
            GameMain.Instance.dataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
            GameMain.Instance.dataPool.shareFightData.readyFightModel.mapIndex = 17;
            Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.GuildResWar);
        }
        /// <summary>
        /// 确认准备战斗
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseWarReady(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.ClientLoadedResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.ClientLoadedResponse>(stream);

            // The loaded-count update is applied only when the fight panel is registered in the
            // current scene and visible; otherwise the push is dropped without being stored.
            if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.GuildResWarFightPanel))
            {
                GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
                if (panel.isVisable)
                {
                    // Shows how many clients have loaded out of the total, for example 3 of 5.
                    panel.showAlreadyLoad(msg.cur_ready_role_num, msg.max_role_num);
                }
            }
        }
        /// <summary>
        /// 客户端都准备好了，可以战斗了
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseWarStart(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushAllClientLoaded msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushAllClientLoaded>(stream);
            // Same guard as the loaded-count handler: the countdown starts only if the fight panel
            // is registered and visible.
            if (Singleton<SceneMgr>.Instance.current.panels.ContainsKey(PANEL_ID.GuildResWarFightPanel))
            {
                GuildFightPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel;
                if (panel.isVisable)
                {
                    panel.startTime(msg.end_time);
                }
            }
        }
        /// <summary>
        /// 武将相关行为
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseSoulActivity(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushSoulAction msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushSoulAction>(stream);
            // Action codes 0 to 3 map to move, attack, dead and win; any other code leaves
            // HeroState.none, which is still passed to the hero model.
            HeroState tempState = HeroState.none;
            switch (msg.action)
            {
                case 0:
                    tempState = HeroState.move;
                    break;
                case 1:
                    tempState = HeroState.attack;
                    break;
                case 2:
                    tempState = HeroState.dead;
                    break;
                case 3:
                    tempState = HeroState.win;
                    break;
            }
            // The hero is found by soul_pid in the drag pool; the whole message is passed along so
            // the model can read action-specific fields.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.soul_pid].swichHeroState(tempState, msg);
        }
        /// <summary>
        /// 队伍攻城掠地分数广播
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseCrystalNum(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushWarCrystal msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushWarCrystal>(stream);
            // Only side 1 updates the attacker crystal count; every other side value takes the
            // defender branch.
            if (msg.side == 1)
            {
                //进攻方攻城      
                Singleton<GuildModel>.Instance.atkCrystalNum = msg.cur_num;
            }
            else
            {
                //防守方攻城
                GuildFightHeroModel tempModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.soul_pid];
                // The loss is credited only when the acting hero is not an enemy, to the attacking
                // role that owns it.
                if (!tempModel.isEnemy)
                {
                    // The credited amount is the drop from the stored defender count, so it must
                    // be computed before the next step overwrites that count; for example stored
                    // 10 and cur_num 7 add 3 to totleDestroy, while a cur_num above the stored
                    // value adds a negative amount.
                    Singleton<GuildModel>.Instance.attakeRoles[tempModel.roleId].totleDestroy += Singleton<GuildModel>.Instance.defCrystalNum - msg.cur_num;
                }
                Singleton<GuildModel>.Instance.defCrystalNum = msg.cur_num;
            }
            
        }
        public void OnResponsePushWarPos(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushWarPos msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushWarPos>(stream);
            // Side 2 positions go through setDefWarPos; any other side is written straight into
            // atkWarpos by slot index.
            if (msg.war_side == 2)
            {
                Singleton<GuildModel>.Instance.setDefWarPos(msg.pos.idx, msg.pos);
            }
            else
            {
                Singleton<GuildModel>.Instance.atkWarpos[msg.pos.idx] = msg.pos;
            }
            // The same side test becomes the boolean passed to CreatSoulModel: true for side 2,
            // false otherwise.
            UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.CreatSoulModel(msg.war_side == 2, msg);
        }
        /// <summary>
        /// 势力战战斗结束
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponsePushWarFinish(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushWarEnd res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushWarEnd>(stream);
            // The fight state is switched to end before heroes are reset, then every hero in every
            // list of inBattleHeroModels is set to stand with a null message.
            CurGuildFightManager.current.SwitchState(GuildFightCurLevelState.end);
            foreach (var toList in Singleton<GuildModel>.Instance.inBattleHeroModels.Values)
            {
                foreach (var to in toList)
                {
                    to.swichHeroState(HeroState.stand, null);
                }
            }

            // The result message is handed to the result panel inside the open callback.
            GameTools.OpenPanelID(PANEL_ID.GuildResWarResultPanel, (panel) =>
            {
                (panel as GuildFightResultPanel).data = res;
            });
        }
        /// <summary>
        /// 创建子弹
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponsePushBulletCreate(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushWarRangeObjCreate msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushWarRangeObjCreate>(stream);
            // The bullet is created on the shooter's model, found by soul_pid, from the full
            // create message.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.soul_pid].CreateNormalBullet(msg);
        }
        /// <summary>
        /// 子弹碰撞
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponsePushBulletHit(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.PushWarRangeObjHit msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.PushWarRangeObjHit>(stream);
            // Both the shooter (soul_pid) and target (target_soul_id) must be in the pool, and
            // obj_pid must be in the shooter's arrowList; the arrow's enemy and the shooter's
            // current target are set before the damage pop and the arrow's finish call.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.soul_pid].arrowList[msg.obj_pid].enemy = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.target_soul_id];
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.soul_pid].curAttakeTarget = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.target_soul_id];
            // A critical value of 1 shows a critical pop; any other value shows a normal one.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.target_soul_id].PopEntry(msg.dmg,msg.critical == 1);
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[msg.soul_pid].arrowList[msg.obj_pid].OnAttackedFinished();
        }
        #endregion
        public void OnResponseStartExpedition(object arg)
        {
            // The argument is not read; item info and chapter ruby are refreshed, the money panel
            // root is reactivated (it must be registered, as it is read by indexer) and the ready
            // panel is closed.
            GameMain.Instance.dataPool.mExpeditionManager.updataExpeditionItemInfo();
            GameMain.Instance.dataPool.mExpeditionManager.updataExpeditionCurChapterRuby();

            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel].mRoot.SetActive(true);
            GameTools.ClosePanelID(PANEL_ID.ExpeditionReadyPanel);
        }

        public void OnResponseCompleteExpedition(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.CompleteExpeditionResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.CompleteExpeditionResponse>(stream);
            
            // The chapter ruby is refreshed before the reward panel, and item and ready info after
            // it; only this handler refreshes the ready info.
            GameMain.Instance.dataPool.mExpeditionManager.updataExpeditionCurChapterRuby();

            Singleton<SceneMgr>.Instance.CreateCommandPanel(res.reward);
            GameMain.Instance.dataPool.mExpeditionManager.updataExpeditionItemInfo();
            GameMain.Instance.dataPool.mExpeditionManager.UpdateExpeditionItemReadyInfo();
        }

        public void OnResponseCancleExpedition(object arg)
        {
            // The argument is not read; a tip with the text for error code 2038 is shown, then
            // ruby and item info are refreshed.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2038));
            GameMain.Instance.dataPool.mExpeditionManager.updataExpeditionCurChapterRuby();

            GameMain.Instance.dataPool.mExpeditionManager.updataExpeditionItemInfo();
        }

        public void OnAddMilitaryNumResponse(object arg)
        {
            // Adding a military number triggers a new main-info request, so the updated state
            // returns through OnGetForcesWarMainResponse.
            SendGetForcesWarMainMessage();
        }

        /// <summary>
        /// 势力战主界面信息
        /// </summary>
        /// <param name="arg"></param>
        public void OnGetForcesWarMainResponse(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.GetForcesWarMainResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetForcesWarMainResponse>(stream);
            // Scalar fields are copied one by one into the manager's mainData; team is cast from
            // its wire value to EnumMilitaryGroup.
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.start_time = res.start_time;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.end_time = res.end_time;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.military_num = res.military_num;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.last_military_time = res.last_military_time;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.combo_win = res.combo_win;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.score = res.score;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.score_rank = res.score_rank;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.next_rank_score = res.next_rank_score;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.double_second = res.double_second;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.group_rank = res.group_rank;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.group_num = res.group_num;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.team = (MilitaryManager.EnumMilitaryGroup)res.team;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_1_score = res.team_1_score;
            Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_2_score = res.team_2_score;

            // Both ship lists are cleared and rebuilt rather than merged, so they mirror the
            // latest response; an empty list in the response leaves them empty.
            if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_1_ships.Count != 0)
            {
                Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_1_ships.Clear();
            }
            if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_2_ships.Count != 0)
            {
                Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_2_ships.Clear();
            }
            // Each proto ship is copied field by field into a new ShipDat, with team_id cast to
            // the group enum, keeping the response order.
            for (int i = 0; i < res.team_1_ships.Count; i++)
            {
                MilitaryManager.ShipDat ship = new MilitaryManager.ShipDat();
                ship.id = res.team_1_ships[i].id;
                ship.count = res.team_1_ships[i].count;
                ship.ship_id = res.team_1_ships[i].ship_id;
                ship.team_id = (MilitaryManager.EnumMilitaryGroup)res.team_1_ships[i].team_id;
                ship.last_hit_time = res.team_1_ships[i].last_hit_time;
                Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_1_ships.Add(ship);
            }
            for (int i = 0; i < res.team_2_ships.Count; i++)
            {
                MilitaryManager.ShipDat ship = new MilitaryManager.ShipDat();
                ship.id = res.team_2_ships[i].id;
                ship.count = res.team_2_ships[i].count;
                ship.ship_id = res.team_2_ships[i].ship_id;
                ship.team_id = (MilitaryManager.EnumMilitaryGroup)res.team_2_ships[i].team_id;
                ship.last_hit_time = res.team_2_ships[i].last_hit_time;
                Singleton<DataPool>.Instance.mMilitaryManager.mainData.team_2_ships.Add(ship);
            }

            // The message queue is emptied first, so only messages from this response can be
            // queued.
            if (Singleton<DataPool>.Instance.mMilitaryManager.mainData.militaryMessage.Count != 0)
            {
                Singleton<DataPool>.Instance.mMilitaryManager.mainData.militaryMessage.Clear();
            }
            for (int i = 0; i < res.msg.Count; i++)
            {
                MilitaryManager.MilitaryMessage messager = new MilitaryManager.MilitaryMessage();
                messager.id = res.msg[i].id;
                messager.time = res.msg[i].time;
                messager.content = res.msg[i].content;

                JNDebugger.Debugger.Log("收到势力战公告信息：id = " + messager.id + "公告时间+" + messager.time + "公告内容:" + messager.content);

                // The PlayerPrefs key joins the manager's key prefix with the role id, so each
                // role keeps its own last-played time; GetInt returns 0 for a missing key, so on
                // first run every message with a positive time is queued. For example with a
                // stored 1000, a message at 1200 is queued and one at 900 is skipped.
                if (UnityEngine.PlayerPrefs.GetInt(GameTools.GetArrStringToString(new string[] { Singleton<DataPool>.Instance.mMilitaryManager.mainData.strPlayerPrefsKeylastTimeMilitaryPlayMsg, Singleton<DataPool>.Instance.acountInfo.rolerId.ToString() })) < messager.time)
                {
                    // Queued messages keep the order in which they appear in the response.
                    Singleton<DataPool>.Instance.mMilitaryManager.mainData.militaryMessage.Enqueue(messager);
                }
            }
            // The main panel is refreshed only after all fields, ships and messages are in place.
            Singleton<DataPool>.Instance.mMilitaryManager.UpDateMilitaryMainPanel();
        }
        /// <summary>
        /// 攻击敌方目标列表返回
        /// </summary>
        /// <param name="arg"></param>
        public void OnForcesWarAttackTargetResponse(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.GetForcesWarAttackTargetResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetForcesWarAttackTargetResponse>(stream);
            // The returned target roles are passed to the PK hero selection panel.
            Singleton<DataPool>.Instance.mMilitaryManager.OpenSelectPKHeroPanel(res.target_role);
        }

        public void OnForcesWarAttackResponse(object arg)
        {
        }

        public void OnForcesWarBattleFinishResponse(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.ForcesWarBattleFinishResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.ForcesWarBattleFinishResponse>(stream);
            // Only win equal to 1 opens the win panel; any other value opens the lose panel.
            if (res.win == 1)
            {
                PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.MilitaryWinPanel);
                // OpenPanelID may return null, in which case the win model is not initialized.
                if (panel != null)
                {
                    panel.mRoot.GetComponent<MilitaryWinPanel>().InitModel(res);
                }
            }
            else
            {
                GameTools.OpenPanelID(PANEL_ID.LosePanel);
            }
        }

        public void OnForcesWarScoreRankMessage(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.ForcesWarScoreRankResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.ForcesWarScoreRankResponse>(stream);
            // An empty rank list leaves the previous rank_lst unchanged and does not open the
            // ranking view.
            if (res.rank_lst.Count > 0)
            {
                Singleton<DataPool>.Instance.mMilitaryManager.mainData.rank_lst.Clear();
                foreach (com.torlebex.xxjn.proto.RankRole role in res.rank_lst)
                {
                    // Only role_id and score are copied into each rank entry, in response order.
                    MilitaryManager.RankRole temp = new MilitaryManager.RankRole();
                    temp.role_id = role.role_id;
                    temp.score = role.score;
                    Singleton<DataPool>.Instance.mMilitaryManager.mainData.rank_lst.Add(temp);
                }
                
                Singleton<DataPool>.Instance.mMilitaryManager.OpenRankingListDate();
            }
        }
        /// <summary>
        /// 购买军令返回
        /// </summary>
        /// <param name="arg"></param>
        public void OnBuyMilitaryResponse(object arg)
        {
            // The argument is not read; the PK hero selection panel is opened and, if that returns
            // a panel, its military order data is redrawn.
            PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.MilitarySelectPkHeroPanel);
            if (panel != null)
            {
                panel.mRoot.GetComponent<MilitarySelectPkHeroPanel>().ShowJunLingDate();
            }
        }

#region 购买精力服务器返回
        public void buyEnergyResult(object arg)
        {
            byte[] msgData = (byte[])arg;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.BuyEnergyResponse buyEnengyItem = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.BuyEnergyResponse>(stream);
            // Listeners of the first broadcast receive the bought amount; the second is a
            // parameterless signal sent right after.
            Messenger.Broadcast<int>(NotiConst.gameModel_BuyEnergy, buyEnengyItem.num);
            Messenger.Broadcast(NotiConst.gameModel_energy_change_ruby_signal);
        }
#endregion

#region 邮件
        /// <summary>
        /// 接收邮件列表数据
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseGetMailList(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.GetMailListResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetMailListResponse>(stream);
            // Both mail lists are cleared first so a refresh never keeps entries from an earlier
            // list.
            DataPool.Instance.mailModel.mailProto.Clear();
            DataPool.Instance.mailModel.mailHasRewardProto.Clear();
            if (msg.unit != null && msg.unit.Count > 0)
            {
                // The model list is replaced by the message's list and sorted in place, newest
                // first, before the reward list is built from it.
                DataPool.Instance.mailModel.mailProto = msg.unit;
                DataPool.Instance.mailModel.mailProto.Sort(CompareByMailTime);
                InitListMailHasRewardData();
                // The mail panel is opened only if hidden, and its view is initialized in both
                // cases.
                if (!SceneMgr.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
                {
                   
                    GameTools.OpenPanelIDManage(PANEL_ID.MainScene_MailPanel);
                }
                SceneMgr.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().InitView(false);
            }
            else
            {
                // A null or empty list closes the mail panel if open and shows the tip text for
                // code 1011.
                if (SceneMgr.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
                {
                    GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MailPanel);
                }
                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(1011));
            }
        }
        //邮件列表排序
        private int CompareByMailTime(com.torlebex.xxjn.proto.Mail mailLeft, com.torlebex.xxjn.proto.Mail mailRight)
        {
            // Returning 1 when the left mail is older sorts by tm descending; for example tm 100,
            // 300, 200 sorts to 300, 200, 100. List.Sort is not stable, so mails with equal tm may
            // end up in any order.
            if (mailLeft.tm < mailRight.tm)
                return 1;
            else if (mailLeft.tm == mailRight.tm)
                return 0;
            else
                return -1;
        }
        /// <summary>
        /// 形成可领取的邮件的列表
        /// </summary>
        private void InitListMailHasRewardData()
        {
            // Only adds entries, so the reward list must be cleared beforehand, as
            // OnResponseGetMailList does; it keeps the sorted mail order.
            for (int i = 0; i < DataPool.Instance.mailModel.mailProto.Count; i++)
                {
                    if (GameTools.IsHasReward(DataPool.Instance.mailModel.mailProto[i]))
                    {
                        DataPool.Instance.mailModel.mailHasRewardProto.Add(DataPool.Instance.mailModel.mailProto[i]);
                    }
                }
        }

        /// <summary>
        /// 接收读邮件
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseReadMail(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.ReadMailResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.ReadMailResponse>(stream);
            // The panel is read by indexer, so the mail panel must be registered in the current
            // scene; the item state changes only on success while the panel is visible.
            if (msg.result == com.torlebex.xxjn.proto.ErrorCode.ERR_SUCCEED && SceneMgr.Instance.
                current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
            {
                SceneMgr.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().ChangeMailItemState();
            }
        }
        /// <summary>
        /// 领取邮件奖励返回
        /// </summary>
        /// <param name="param"></param>
        public void OnResponseRecMailReward(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.RecMailRewardResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.RecMailRewardResponse>(stream);
            // The reward is shown only on success while the mail panel is visible; otherwise the
            // reply has no effect here.
            if (msg.result == com.torlebex.xxjn.proto.ErrorCode.ERR_SUCCEED && SceneMgr.Instance.
               current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
            {
                SceneMgr.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().ShowReward(true);
            }
        }

        public void OnResponseRemoveNoRewardMail(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.RemoveNoRewardMailResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.RemoveNoRewardMailResponse>(stream);
            // One mail is removed from the view only on success while the mail panel is visible.
            if (msg.result == com.torlebex.xxjn.proto.ErrorCode.ERR_SUCCEED && SceneMgr.Instance.
                current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
            {
                SceneMgr.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot.GetComponent<MailPanel>().RemoveOneMail();
            }
        }

#endregion

#region 在线奖励
        private void OnResponseOnlineGift(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.RecOnlineGiftResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.RecOnlineGiftResponse>(stream);
            // The online gift panel must be registered; nothing happens unless the result is
            // success and the panel is visible.
            if (msg.result == com.torlebex.xxjn.proto.ErrorCode.ERR_SUCCEED &&
                SceneMgr.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].isVisable)
            {
                // A nonzero onlineId shows the reward on the current gift item; zero shows the
                // final reward instead.
                if (Singleton<RoleModel>.Instance.onlineId != 0)
                {
                    SceneMgr.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].mRoot.GetComponent<OnlineGiftPanel>().currOnlineGiftItem.showReward(true);
                }
                else
                {
                    SceneMgr.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].mRoot.GetComponent<OnlineGiftPanel>().showFinalReward();
                }
                // The reset flag is set before initView so the redraw takes it into account.
                Singleton<OnlineGiftModel>.Instance.isReserLastCDStartTime = true;
                SceneMgr.Instance.current.panels[PANEL_ID.Bonus_OnlineGiftPanel].mRoot.GetComponent<OnlineGiftPanel>().initView();
            }
        }
#endregion

#region 福利活动
        private void onResponseGetFuLiActState(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.GetFuLiActStateResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetFuLiActStateResponse>(stream);
            // The activity state is applied only while the bonus panel is visible; it is not
            // stored, so a hidden panel drops it.
            if (SceneMgr.Instance.current.panels[PANEL_ID.BonusPanel].isVisable)
            {
                SceneMgr.Instance.current.panels[PANEL_ID.BonusPanel].mRoot.GetComponent<BonusPanel>().SetActivityPanelViewBtn(msg);
            }
        }
#endregion

#region 升级奖励
        private int compareId(com.torlebex.xxjn.proto.RoleBuy roleLeft, com.torlebex.xxjn.proto.RoleBuy roleRight)
        {
            // Orders by entry_id ascending, for example 3, 1, 2 becomes 1, 2, 3.
            if (roleLeft.entry_id < roleRight.entry_id)
                return -1;
            else if (roleLeft.entry_id == roleRight.entry_id)
                return 0;
            else
                return 1;
        }
        private void onResponseGetLevelReward(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.GetLevelRewardResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetLevelRewardResponse>(stream);
            DataPool.Instance.levelRewardModel.listLevelReward.Clear();
            // The model list is replaced by the message's role_buy list and sorted by entry_id, so
            // list position follows entry_id order.
            DataPool.Instance.levelRewardModel.listLevelReward = msg.role_buy;
            DataPool.Instance.levelRewardModel.listLevelReward.Sort(compareId);
            if (SceneMgr.Instance.current.panels[PANEL_ID.Bonus_LevelUpPanel].isVisable)
            {
                SceneMgr.Instance.current.panels[PANEL_ID.Bonus_LevelUpPanel].mRoot.GetComponent<LevelUpPanel>().initView();
            }
        }
        private void onResponseLevelReward(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.LevelRewardResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.LevelRewardResponse>(stream);
            // Nothing changes unless the reward succeeded and the level-up panel is visible.
            if (msg.result == com.torlebex.xxjn.proto.ErrorCode.ERR_SUCCEED)
            {
                PanelUnit panel = SceneMgr.Instance.current.panels[PANEL_ID.Bonus_LevelUpPanel];
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<LevelUpPanel>().currLevelUpItem.showReward(true);

                    int iTmpId = panel.mRoot.GetComponent<LevelUpPanel>().currLevelUpItem.cfgLevelUp.id;
                    // The entry is found by config id minus one, which relies on the list sorted
                    // by entry_id holding ids 1, 2, 3 and so on at indexes 0, 1, 2; for example
                    // config id 3 marks index 2 as bought.
                    DataPool.Instance.levelRewardModel.listLevelReward[iTmpId - 1].buy = true;
                    // initView runs after the bought flag is set so the redraw shows the claimed
                    // reward.
                    panel.mRoot.GetComponent<LevelUpPanel>().initView();
                }
            }
        }
#endregion

#region 七天奖励
        private void onResponseGetSevenLandReward(object param)
        {
            byte[] msgData = (byte[])param;
            Stream stream = new MemoryStream(msgData);
            com.torlebex.xxjn.proto.GetSevenLandRewardResponse msg = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetSevenLandRewardResponse>(stream);
            DataPool.Instance.sevenLandRewardModel.listSevenLandReward.Clear();
            // The list is replaced by role_buy sorted by entry_id, and the land day count is
            // stored before the panel is redrawn.
            DataPool.Instance.sevenLandRewardModel.listSevenLandReward = msg.role_buy;
            DataPool.Instance.sevenLandRewardModel.listSevenLandReward.Sort(compareId);
            DataPool.Instance.sevenLandRewardModel.landDays = msg.land_days;
            // The seven-day panel is redrawn only while visible; the model data is updated either
            // way.
            if (SceneMgr.Instance.current.panels[PANEL_ID.Bonus_SevenDaysPanel].isVisable)
            {
                SceneMgr.Instance.current.panels[PANEL_ID.Bonus_SevenDaysPanel].mRoot.GetComponent<SevenDaysPanel>().initView();
            }
        }
#endregion
    }
}
