/*
 * Handles server responses for hero equipment, offline chat, battle enemies, random events,
 * chapter stars, login rewards, and several recharge and exchange activities. Most handlers get
 * the raw message bytes as an object and decode them with protobuf-net into the matching response
 * type. They write the result into shared singleton models or the shared fight data. A panel is
 * refreshed only when it exists and is visible in the current scene. The event handlers share
 * GetEventChallengPanel and GetListOpenBoxs, and several activity handlers also pass the raw bytes
 * to the main UI before decoding them.
 */
using System;
using System.IO;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using JNDebugger;

namespace Core
{
    /// <summary>
    /// 游戏协议响应
    /// </summary>
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        #region 7日乐
        /// <summary>
        /// Marks the selected seven-day item as bought and redraws the panel. This happens only on
        /// RESULT_SUCCESS and only while the seven-day panel is visible; if the panel is hidden,
        /// the reward model is left as it was.
        /// </summary>
        void onResponseSevenLandReward(object param)
        {
            // The message body arrives as object. The cast throws InvalidCastException if it is
            // not a byte array.
            byte[] data = (byte[])param;
            // Each handler wraps the array in its own MemoryStream, so the same bytes can be read
            // again by another reader.
            Stream fs = new MemoryStream(data);

            SevenLandRewardResponse seven = Serializer.Deserialize<SevenLandRewardResponse>(fs);
            if (seven.result == ResultType.RESULT_SUCCESS)
            {
                // The panel is looked up in the current scene's panel table. Its SevenDaysPanel
                // component supplies the selected item and its config.
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Bonus_SevenDaysPanel];
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<SevenDaysPanel>().currSevenDaysItem.showReward(true);
                    // Config ids start at 1 and the reward list starts at 0. An item with id 3
                    // therefore updates listSevenLandReward[2].
                    int index = panel.mRoot.GetComponent<SevenDaysPanel>().currSevenDaysItem.cfgSevenDays.id;
                    Singleton<DataPool>.Instance.sevenLandRewardModel.listSevenLandReward[index-1].buy=true;
                    // The buy flag is set before initView so that the rebuilt view shows the item
                    // as bought.
                    panel.mRoot.GetComponent<SevenDaysPanel>().initView();
                }
                
            }
        }


        #endregion


        /// <summary>
        /// 一键装备响应
        /// </summary>
        private  void OnResponseOneKeyEquip(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            OneKeyEquipResponse response = Serializer.Deserialize<OneKeyEquipResponse>(fs);
            // The decoded response goes to the hero detail panel's resp_dress only when that panel
            // is open. Otherwise it is decoded and dropped.
            if (GameTools.IsOpenPanel(PANEL_ID.MainScene_HeroDetailPanel))
            {
                (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel).resp_dress(response);
            }
        }

        /// <summary>
        /// 一键强化响应
        /// </summary>
        private  void OnResponseOneKeyStrength(object param)
        {
            // The body is not read. A visible hero detail panel refreshes equipment levels, then
            // the first sub-view's EquipInfoView shows the one-key strengthen result.
            MainScene_HeroDetailPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel);
            if (panel.isVisable)
            {
                panel.resp_upEquipLv();
                panel.sub_view_mgr.starts[0].GetComponent<EquipInfoView>().showOneKeyStrenthenResult();
            }
        }

        /// <summary>
        /// 一键卸下响应
        /// </summary>
        private  void OnResponseOneKeyRemoveEquip(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            OneKeyUninstallResponse response = Serializer.Deserialize<OneKeyUninstallResponse>(fs);
            // Uses the same resp_dress path as one-key equip, here with an unequip response.
            if (GameTools.IsOpenPanel(PANEL_ID.MainScene_HeroDetailPanel))
            {
                (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel).resp_dress(response);
            }
        }


        /// <summary>
        /// 升级将魂等级通知
        /// </summary>
        /// <param name="obj"></param>
        private  void OnResponseUpSoulLV(object obj)
        {
            // The body is not read. The panel shows the fighting capacity tip, refreshes hero info
            // and then equipment info, and only after that sets bSendOk to true.
            MainScene_HeroDetailPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel);
            panel.addFightingCapacityTipPanel();
            panel.FreshHeroInfo();
            panel.FreshEquipsInfo();
            panel.bSendOk = true;
        }

        /// <summary>
        /// 提升星级响应
        /// </summary>
        /// <param name="obj"></param>
        private  void OnResponseRefactor(object obj)
        {
            // Only the hero info is refreshed, and nothing from the message body is used.
            MainScene_HeroDetailPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel);
            panel.FreshHeroInfo();
        }

        /// <summary>
        /// 获取离线聊天缓存的响应
        /// </summary>
        public  void OnResponseChatCaChe(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            GetChatCacheResponse response = Serializer.Deserialize<GetChatCacheResponse>(fs);
            ChatResult result = response.result;
            // Nothing is stored unless the server reports CHAT_SUCCESS.
            if (result == ChatResult.CHAT_SUCCESS)
            {
                System.Collections.Generic.List<ChatUnit> caChelist = response.unit;
                // Messages newer than the last offline time count as unread and are queued; older
                // ones go straight into the read history. With lastTime 1000, a private message
                // with tm 1200 is queued through EqueueNotReadyReadMsg, while one with tm 900 or
                // 1000 is added to privateMsg.
                int lastTime = response.last_offline_time;
                for (int i = 0; i < caChelist.Count; i++)
                {
                    switch (caChelist[i].type)
                    {
                        case ChatType.CHAT_PRIVATE:
                            if (caChelist[i].tm > lastTime)
                            {
                                Singleton<ChatModel>.Instance.EqueueNotReadyReadMsg(caChelist[i]);
                            }
                            else {
                                Singleton<ChatModel>.Instance.privateMsg.Add(caChelist[i]);
                            }
                            break;
                        // Guild messages use the same split, with the guild unread queue and the
                        // guildMsg list.
                        case ChatType.CHAT_GUILD:
                            if (caChelist[i].tm > lastTime)
                            {
                                Singleton<ChatModel>.Instance.EqueueNotReadyReadGuildMsg(caChelist[i]);
                            }
                            else
                            {
                                Singleton<ChatModel>.Instance.guildMsg.Add(caChelist[i]);
                            }
                             
                            break;
                        // Any other chat type is only logged and is not stored anywhere.
                        default:
                            Debugger.Log("在服务器拿到了非私聊和公会的离线缓存聊天");
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// 获取副本所有敌人响应
        /// </summary>
        /// <param name="param">无</param>
        public void OnResponseGetEctypeEnemy(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            GetEctypeEnemyResponse response = Serializer.Deserialize<GetEctypeEnemyResponse>(fs);

            // The shared enemy list is cleared before the result is checked. A failed response
            // therefore leaves an empty list, not enemies left over from an earlier request.
            GameMain.Instance.dataPool.shareFightData.enemyBattleUnits.Clear();
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                // On success the shared field is set to the response's own unit list; the cleared
                // list is not filled.
                GameMain.Instance.dataPool.shareFightData.enemyBattleUnits = response.defer.unit;
            }
        }

        /// <summary>
        /// 竞技场敌人响应
        /// </summary>
        /// <param name="param">无</param>
        public  void OnResponseGetArenaEnemy(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            GetArenaEnemyResponse response = Serializer.Deserialize<GetArenaEnemyResponse>(fs);

            // Same clear-then-replace order as the dungeon enemy handler, here for arena
            // opponents.
            GameMain.Instance.dataPool.shareFightData.enemyBattleUnits.Clear();
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                GameMain.Instance.dataPool.shareFightData.enemyBattleUnits = response.defer.unit;
            }
        }

        /// <summary>
        /// 随机事件敌人响应
        /// </summary>
        /// <param name="param">无</param>
        public void OnResponseGetEventEnemy(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            GetEventEnemyResponse response = Serializer.Deserialize<GetEventEnemyResponse>(fs);

            // Same clear-then-replace order, for random event enemies.
            GameMain.Instance.dataPool.shareFightData.enemyBattleUnits.Clear();
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                GameMain.Instance.dataPool.shareFightData.enemyBattleUnits = response.defer.unit;
            }
        }

        /// <summary>
        /// 移动爬塔响应
        /// </summary>
        /// <param name="param">无</param>
        public void OnResponseGetTowerEnemy(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            GetTowerEnemyResponse response = Serializer.Deserialize<GetTowerEnemyResponse>(fs);

            // Same clear-then-replace order, for tower enemies.
            GameMain.Instance.dataPool.shareFightData.enemyBattleUnits.Clear();
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                GameMain.Instance.dataPool.shareFightData.enemyBattleUnits = response.defer.unit;
            }
        }

        /// <summary>
        /// 军团副本响应
        /// </summary>
        /// <param name="param">无</param>
        public void OnResponseGetMilitaryEnemy(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            GetMilitaryEnemyResponse response = Serializer.Deserialize<GetMilitaryEnemyResponse>(fs);

            // Same clear-then-replace order, for legion dungeon enemies.
            GameMain.Instance.dataPool.shareFightData.enemyBattleUnits.Clear();
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                GameMain.Instance.dataPool.shareFightData.enemyBattleUnits = response.defer.unit;
            }
        }
        /// <summary>
        /// 随机事件面板初始化协议
        /// </summary>
        public void OnResponseGetEventMain(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            GetEventMainResponse response = Serializer.Deserialize<GetEventMainResponse>(fs);
            // Event units are sorted by ascending difficulty with CompareDifficult before they are
            // stored in the model.
            response.unit.Sort(CompareDifficult);
            Singleton<EventModel>.Instance.units = response.unit; //状态
            Singleton<EventModel>.Instance.atkNum = response.atk_num; //剩余挑战次数
            Singleton<EventModel>.Instance.nextSupplyAtkNum = response.next_supply_atk_num; //下次补充次数
            string strSupplyTime = response.supply_time;  //下次补充时间时间点
            // supply_time is bracketed text. Splitting on brackets, commas and spaces, with empty
            // entries dropped, turns "[6, 12, 18]" into three tokens that parse to 6, 12 and 18.
            // An empty string or "[]" gives an empty list. A non-numeric token makes int.Parse
            // throw, which leaves the fields after this point unset.
            string[] arraySupplyTime = strSupplyTime.Split(new char[] { '[', ']', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            System.Collections.Generic.List<int> listSupplyTime = new System.Collections.Generic.List<int>();
            for (int i = 0; i < arraySupplyTime.Length; i++)
            {
                int sepTime = int.Parse(arraySupplyTime[i]);
                listSupplyTime.Add(sepTime);
            }
            Singleton<EventModel>.Instance.supplyTime = listSupplyTime;  //下次补充时间
            Singleton<EventModel>.Instance.point = response.point;  //累积积分
            // open_box uses the same bracketed format and is parsed by GetListOpenBoxs.
            Singleton<EventModel>.Instance.openBoxs = GetListOpenBoxs(response.open_box); //打开的宝箱ID
            Singleton<EventModel>.Instance.arenaFame = response.arenaFame;    //竞技声望
            Singleton<EventModel>.Instance.arenaScore = response.arenaScore;    //竞技积分
            Singleton<EventModel>.Instance.title = response.title;   //奖励称号
            Singleton<EventModel>.Instance.title_reward = response.title_reward;   //称号奖励

            // The panel is picked from the current eventId. It is redrawn with InitView only after
            // every model field is written, and only if it exists and is visible.
            PanelUnit panelDetail = GetEventChallengPanel();
            if (panelDetail != null)
            {
                if (panelDetail.isVisable)
                {
                    (panelDetail as EventChallengPanel).InitView();
                }
            }
        }

        /// <summary>
        /// Turns a bracketed id list such as "[2, 5]" into the ints 2 and 5. An empty string or
        /// "[]" yields an empty list, and a token that is not an integer makes int.Parse throw
        /// FormatException.
        /// </summary>
        public System.Collections.Generic.List<int> GetListOpenBoxs(string strResOpenBox)
        {
            string strOpenBox = strResOpenBox;
            string[] arrayOpenBox = strOpenBox.Split(new char[] { '[', ']', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            System.Collections.Generic.List<int> listOpenBox = new System.Collections.Generic.List<int>();
            for (int i = 0; i < arrayOpenBox.Length; i++)
            {
                listOpenBox.Add(int.Parse(arrayOpenBox[i]));
            }
            return listOpenBox;

        }

        /// <summary>
        /// Comparison for List.Sort that orders EventUnit by difficult ascending. It returns 1, 0
        /// or -1 when the left difficulty is greater than, equal to or smaller than the right; for
        /// difficulties 3 and 1 it returns 1, so the unit with 1 sorts first.
        /// </summary>
        public int CompareDifficult(EventUnit eL, EventUnit eR)
        {
            if (eL.difficult > eR.difficult) return 1;
            if (eL.difficult == eR.difficult) return 0;
            else return -1;
        }

        /// <summary>
        /// Maps EventModel.eventId values 1, 2 and 3 to the three challenge panels. Any other id
        /// returns null, and each caller in this class checks for null before using the result.
        /// </summary>
        private PanelUnit GetEventChallengPanel()
        {
            PanelUnit panelDetail = null;
            switch (Singleton<EventModel>.Instance.eventId)
            {
                case 1:
                    panelDetail = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1];
                    break;
                case 2:
                    panelDetail = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel2];
                    break;
                case 3:

                    panelDetail = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel3];
                    break;
            }
            return panelDetail;
        }

        /// <summary>
        /// 打开宝箱协议
        /// </summary>
        private void OnResponseOpenBox(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            OpenBoxResponse response = Serializer.Deserialize<OpenBoxResponse>(fs);
            // The model's opened-box list is replaced with the full list from the server before
            // the panel is touched, so the model is updated even when the panel is hidden.
            Singleton<EventModel>.Instance.openBoxs = GetListOpenBoxs(response.open_box);

            PanelUnit panelDetail = GetEventChallengPanel();
            if (panelDetail != null)
            {
                // On a visible panel the reward popup is shown first, and then the box states are
                // redrawn from the new openBoxs.
                if (panelDetail.isVisable)
                {
                    (panelDetail as EventChallengPanel).ShowOpenReward(response.reward);
                    (panelDetail as EventChallengPanel).InitBoxInfo();
                }
            }
        }

        /// <summary>
        /// 购买随机事件挑战次数
        /// </summary>
        private void OnResponseBuyEventAtkNum(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            BuyEventDoubleDropNumResponse response = Serializer.Deserialize<BuyEventDoubleDropNumResponse>(fs);

            // Nothing from the decoded response is passed on. A visible panel resets its view and
            // then shows the purchase of challenge attempts.
            PanelUnit panelDetail = GetEventChallengPanel();
            if (panelDetail != null)
            {
                if (panelDetail.isVisable)
                {
                    (panelDetail as EventChallengPanel).ResetView();
                    (panelDetail as EventChallengPanel).ShowBuyEventAtkNum();
                }
            }
        }

        /// <summary>
        /// 领取章节星奖励
        /// </summary>
        /// <param name="param">无</param>
        private void OnResponseRecChapterStarReward(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);

            RecChapterStarRewardResponse response = Serializer.Deserialize<RecChapterStarRewardResponse>(fs);
            // The reward popup and the box state refresh happen only on success and only while the
            // chapter overview panel is visible.
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                PanelUnit panelFuBenInitShow = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FuBenInitShowPanel];
                if (panelFuBenInitShow != null)
                {
                    if (panelFuBenInitShow.isVisable)
                    {
                        (panelFuBenInitShow as FuBenInitShowPanel).ShowOpenReward(response.reward);
                        (panelFuBenInitShow as FuBenInitShowPanel).RefreshBoxState();
                    }
                }
            }
        }

        /// <summary>
        /// 获取登录奖励
        /// </summary>
        private void OnResponseGetLoginRewardInfo(object param){
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetLoginRewardInfoResponse response = Serializer.Deserialize<GetLoginRewardInfoResponse>(fs);
            // InitDataLoginReward runs first. The received ids, state and login day from the
            // server are then written over the model.
            Singleton<ActivityGameModel>.Instance.InitDataLoginReward();
            // Whether or not a list already exists, the model list is set to the ids parsed from
            // received_ids.
            if (null == Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward)
            {
                Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward = GameTools.GetListByStringToInt(response.received_ids);
            }
            else {
                Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward=GameTools.GetListByStringToInt(response.received_ids);
            }
            
            Singleton<ActivityGameModel>.Instance.stateLoginReward = response.state;// 0 未登陆 1 已登陆 2 全部登陆;
             Singleton<ActivityGameModel>.Instance.loginDaysLoginReward = response.login_day;//服务器返回登陆天数
             // A visible login reward panel redraws its reward view first, then its button state
             // and label.
             PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Act_Login_Reward_Panel];
             if (null != panel)
             {
                 if (panel.isVisable)
                 {
                     panel.mRoot.GetComponent<ActLoginRewardPanel>().ShowRewardView();
                     panel.mRoot.GetComponent<ActLoginRewardPanel>().BtnStateAndLabel();
                 }
             }
        }

        /// <summary>
        /// 领取登陆的奖励
        /// </summary>
        private void OnResponseReceiveLoginReward(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            ReceiveLoginRewardResponse response = Serializer.Deserialize<ReceiveLoginRewardResponse>(fs);
            // The claimed reward id is appended to the list filled by the login info response.
            // That list must already exist, because Add is called on it directly.
            Singleton<ActivityGameModel>.Instance.listReceivedIdLoginReward.Add(response.reward_id);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Act_Login_Reward_Panel];
            if (null != panel)
            {
                if (panel.isVisable)
                {
                    // The button state is refreshed before the rewards are redrawn with
                    // ShowOrCreateReward(false).
                    panel.mRoot.GetComponent<ActLoginRewardPanel>().BtnStateAndLabel();
                    panel.mRoot.GetComponent<ActLoginRewardPanel>().ShowOrCreateReward(false);
                }
            }
        }

        /// <summary>
        /// 领取ios的充值
        /// </summary>
        /// <param name="param"></param>
        private void OnResponseIOSRechar(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            IosRechargeResponse response = Serializer.Deserialize<IosRechargeResponse>(fs);
            // All activity packs are requested again whatever the result, and then the result code
            // is logged.
            GetInstance().SendGetAllActivityPack();
            UnityEngine.Debug.Log("fanhuile------->"+response.result);
        }

        /// <summary>
        /// 是否开启并将奖励展示
        /// </summary>
        /// <param name="param"></param>
        private void OnResponseComment_Gift(object param) { 
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetCommentResponse response = Serializer.Deserialize<GetCommentResponse>(fs);
            // The comment reward panel opens only when the server reports the feature open and the
            // role has not commented yet. The response is stored in the model before the panel is
            // opened.
            if (response.is_open && !Singleton<DataPool>.Instance.roleModel.is_comment)
            {
	        Singleton<DataPool>.Instance.focusOnGooglePlayModel.commentRewradResponse = response;
            GameTools.OpenPanelID(PANEL_ID.FocusOnGooglePlayPanel, null);
            }
        }

        /// <summary>
        /// 点赞成功刷新小红点
        /// </summary>
        /// <param name="param"></param>
        private void OnResponseGetComment_Gift(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetCommentGiftResponse response = Serializer.Deserialize<GetCommentGiftResponse>(fs);
            // Only a successful reward claim updates the panel, and only while that panel is
            // visible.
            if (response.is_get_reward)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.FocusOnGooglePlayPanel];
                if (panel != null)
                {
                    if (panel.isVisable)
                    {
                        panel.mRoot.GetComponent<FocusOnGooglePlayPanel>().GetCommentGift();
                    }
                }
            }
            
        }
        
        /// <summary>
        /// 获取单冲活动面板信息
        /// </summary>
        void OnResponseGetActSingleRecharge(object param)
        {
            // If the main UI is visible, it first receives the unchanged bytes for its activity
            // list. The handler then decodes the same array through its own stream.
            PanelUnit mn = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2] as PanelUnit;
            if (mn.isVisable)
            {
                (mn as MainUI).ShowAllAcitivty(MainUIModel.ActType.actSingleRecharge, param);
            }

            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActSingleRechargeResponse response = Serializer.Deserialize<GetActSingleRechargeResponse>(fs);
            // The single-recharge panel is initialized from the decoded response only when it is
            // visible.
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<SingelRechargePanel>().InitView(response);
                }
            }
        }

        /// <summary>
        /// 获取单日充值钻石活动面板信息
        /// </summary>
        void OnResponseGetActSingleRechargeDiamond(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            // Uses the same response type as the single-recharge handler but targets the diamond
            // panel, and it does not notify the main UI.
            GetActSingleRechargeResponse response = Serializer.Deserialize<GetActSingleRechargeResponse>(fs);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<SingelRechargeDiamondPanel>().InitView(response);
                }
            }
        }


         /// <summary>
        /// 领取当日充值奖励/返回ResultType
        /// </summary>
        void OnResponseGetActSingleRechargeReward(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActSingleRechargeRewardResponse response = Serializer.Deserialize<GetActSingleRechargeRewardResponse>(fs);
            // The reward is shown only on RESULT_SUCCESS and only on a visible single-recharge
            // panel.
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel];

                 if (panel != null)
                {
                    if (panel.isVisable)
                    {
                        panel.mRoot.GetComponent<SingelRechargePanel>().ShowReward();
                    }
                }
            }
        }


         /// <summary>
         /// 领取钻石当日充值奖励/返回ResultType
        /// </summary>
        void OnResponseGetActSingleRechargeRewardDiamond(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActSingleRechargeRewardResponse response = Serializer.Deserialize<GetActSingleRechargeRewardResponse>(fs);
            // Same flow as the single-recharge reward, but against the diamond panel.
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel];

                if (panel != null)
                {
                    if (panel.isVisable)
                    {
                        panel.mRoot.GetComponent<SingelRechargeDiamondPanel>().ShowReward();
                    }
                }
            }
        }


        /// <summary>
        /// 获取连续充值活动面板信息
        /// </summary>
        void OnResponseGetActContinuousRecharge(object param)
        {
            // Same order as the single-recharge handler: the main UI gets the raw bytes first,
            // then the continuous-recharge panel is initialized from the decoded response.
            PanelUnit mn = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2] as PanelUnit;
            if (mn.isVisable)
            {
                (mn as MainUI).ShowAllAcitivty(MainUIModel.ActType.actContinuousRecharge, param);
            }

            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActContinuousRechargeResponse response = Serializer.Deserialize<GetActContinuousRechargeResponse>(fs);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<ContinuousRechargePanel>().InitView(response);
                }
            }
        }

        void OnResponseGetActContinuousRechargeReward(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActContinuousRechargeRwdResponse response = Serializer.Deserialize<GetActContinuousRechargeRwdResponse>(fs);
            // On success, a visible continuous-recharge panel shows the reward and refreshes
            // itself in a single call.
            if (response.result == ResultType.RESULT_SUCCESS)
            {
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel];

                if (panel != null)
                {
                    if (panel.isVisable)
                    {
                        panel.mRoot.GetComponent<ContinuousRechargePanel>().ShowRewardAndRefreshView();
                    }
                }
            }
        }
        #region 限时活动_幸运竞技场

        /// <summary>
        /// 获取活动_幸运竞技场
        /// </summary>
        void OnResponseGetActArena(object param)
        {
            // The main UI activity list gets the raw bytes first. Then a visible limited-time
            // arena panel, backed by LimitCompetitionPanel, is initialized from the decoded
            // response.
            PanelUnit mn = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2] as PanelUnit;
            if (mn.isVisable)
            {
                (mn as MainUI).ShowAllAcitivty(MainUIModel.ActType.actArena, param);
            }

            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActArenaResponse response = Serializer.Deserialize<GetActArenaResponse>(fs);
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Limit_Arena];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<LimitCompetitionPanel>().InitView(response);
                }
            }
        }

        #endregion

        /// <summary>
        /// 获取专属兑换
        /// </summary>
        void OnResponseGetExclusiveExchange(object param)
        {
            // Same two-step update for exclusive exchange: first the main UI activity list, then
            // the exchange panel.
            PanelUnit mn = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2] as PanelUnit;
            if (mn.isVisable)
            {
                (mn as MainUI).ShowAllAcitivty(MainUIModel.ActType.actExclusiveExchange, param);
            }

            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetExclusiveExchangeResponse response = Serializer.Deserialize<GetExclusiveExchangeResponse>(fs);

            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Exclusive_Exchange];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    panel.mRoot.GetComponent<ExclusiveExchangePanel>().InitView(response);
                }
            }
        }

        /// <summary>
        /// 兑换成功
        /// </summary>
        void OnResponseExclusiveExchangeItem(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            ExclusiveExchangeItemResponse response = Serializer.Deserialize<ExclusiveExchangeItemResponse>(fs);

            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Activity_Exclusive_Exchange];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    // The response goes to the exchange item that is currently selected on a
                    // visible panel, not to the panel itself.
                    panel.mRoot.GetComponent<ExclusiveExchangePanel>().selectExclusiveExchangeItem.OnResponseExclusiveExchangeItem(response);
                }
            }
        }


        /// <summary>
        /// 获取累计充值（全服）
        /// </summary>
        private void OnResponseGetActRechargeCumulativeServer(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActRechargeCumulativeServerResponse response = Serializer.Deserialize<GetActRechargeCumulativeServerResponse>(fs);

            // This response is handled by the main UI's matching method, not by a separate panel,
            // and only while the main UI is visible.
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    (panel as MainUI).OnResponseGetActRechargeCumulativeServer(response);
                }
            }
        }


        /// <summary>
        /// 获取衣橱
        /// </summary>
        private void OnResponseGetActRechargeGiveGaoDa(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActRechargeGiveGaoDaResponse response = Serializer.Deserialize<GetActRechargeGiveGaoDaResponse>(fs);

            // Passed to the main UI's matching handler when the main UI exists and is visible.
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    (panel as MainUI).OnResponseGetActRechargeGiveGaoDa(response);
                }
            }
        }
        /// <summary>
        /// 获取充值排行
        /// </summary>
        private void OnResponseGetActRechargeRank(object param)
        {
            byte[] data = (byte[])param;
            Stream fs = new MemoryStream(data);
            GetActRechargeRankResponse response = Serializer.Deserialize<GetActRechargeRankResponse>(fs);

            // Passed to the main UI's matching handler when the main UI exists and is visible.
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel != null)
            {
                if (panel.isVisable)
                {
                    (panel as MainUI).OnResponseGetActRechargeRank(response);
                }
            }
        }
	}
}
