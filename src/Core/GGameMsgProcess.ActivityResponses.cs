/*
 * Handles server replies for activities, recharge events and reward claims, and turns each one
 * into updates to shared activity data and to whichever panels are open. Most handlers cast the
 * argument to a byte array, read it with protobuf-net into the matching reply type, then pass the
 * result to the activity manager in DataPool, to a visible panel through Unity's SendMessage, or
 * to both. Claim handlers act only when the reply's result is 0: they show a reward tip and send
 * the matching status request, whose reply comes back through a state handler here and redraws the
 * view. Payment-result handlers carry no data and only ask again for the status of each recharge
 * panel that is currently visible. The shared state is the activity manager's lists, flags on the
 * account info, and the current scene's panel table keyed by PANEL_ID.
 */
using UnityEngine;
using Core;

namespace Core
{
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// Runs after a payment result and ignores its argument. It checks each recharge-related
        /// panel in turn and asks the server for fresh status only for panels that are visible, so
        /// hidden panels stay stale until they next load. The requests go out in source order, with
        /// the VIP packet between the luck-gift and single-recharge requests. The Samsung handler
        /// below repeats this exact sequence, so a new recharge panel has to be added to both.
        /// </summary>
        public void OnResposeGetRENLEVELGooglePayResult(object arg)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift].isVisable)
            {
                GetInstance().SendGetActPaymentDailyRechargeGift();
            }

            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
            {
                GetInstance().SendGetGrowUpFundStatesPacket();
            }

            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
            {
                GetInstance().SendGetLuckPackageStatusPacket();
            }

            // The VIP packet is the one request sent whatever is on screen, and it goes straight
            // through GameMain rather than through a GetInstance() helper.
            GetVIPFirstPacket a = new GetVIPFirstPacket();
            GameMain.Instance.Send(a);

            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel].isVisable)
            {
                GetInstance().SendGetActSingleRecharge();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel].isVisable)
            {
                GetInstance().SendGetActSingleRechargeDiamond();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel].isVisable)
            {
                GetInstance().SendGetActContinuousRecharge();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
            {
                GetInstance().SendGetWeekMonthCardState();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
            {
                GetInstance().SendRechargeGiftMessage();
            }
        }
        /// <summary>
        /// Follows the same steps as the Google payment handler above, in the same order, and also
        /// ignores its argument. The two methods are kept in step by hand, so a change to one
        /// should be copied to the other.
        /// </summary>
        public void OnResposeGetSamSungPayResult(object arg)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Actpayment_Daily_Recharge_Gift].isVisable)
            {
                GetInstance().SendGetActPaymentDailyRechargeGift();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
            {
                GetInstance().SendGetGrowUpFundStatesPacket();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
            {
                GetInstance().SendGetLuckPackageStatusPacket();
            }

            GetVIPFirstPacket a = new GetVIPFirstPacket();
            GameMain.Instance.Send(a);

            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.SingelRechargePanel].isVisable)
            {
                GetInstance().SendGetActSingleRecharge();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.singelRechargeDiamondPanel].isVisable)
            {
                GetInstance().SendGetActSingleRechargeDiamond();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ContinuousRechargePanel].isVisable)
            {
                GetInstance().SendGetActContinuousRecharge();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
            {
                GetInstance().SendGetWeekMonthCardState();
            }
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
            {
                GetInstance().SendRechargeGiftMessage();
            }
        }
        /// <summary>
        /// GetEventChallengPanel can return null, so that check comes before the visibility check.
        /// The panel only shows the reward when it is both present and visible; otherwise the reply
        /// is dropped and the argument is never read.
        /// </summary>
        public void OnResposeTitleReward(object arg)
        {
            PanelUnit pgs = GetEventChallengPanel();
            if (pgs != null && pgs.isVisable)
            {
                (pgs as EventChallengPanel).showReward();
            }
        }
        /// <summary>
        /// The order matters here. The state list is rebuilt first, the activity buttons are then
        /// redrawn from it, and only after that does the main UI get the reply. The main UI
        /// receives the raw byte array, not the parsed object, and is then told to request each
        /// child activity.
        /// </summary>
        public void OnResponseGetAllActState(object arg)
        {
            // Every byte-array handler relies on the network layer passing a byte[]. Any other
            // type throws InvalidCastException on this cast before anything is updated.
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetAllActStateResponse acrc = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetAllActStateResponse>(stream);
            AddActStateList(acrc);
            Singleton<DataPool>.Instance.mActiveManager.UpdateActivityPanelViewBtn();
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actAllActStateYunYingType, arg);
                (panel as MainUI).SendAllActStateYunYingChild();
            }
            // This is a direct cast, not an 'as', so the building panel entry must be a
            // JianZaoPanel. The building menu is refreshed after the main UI, so it sees the state
            // list that was just rebuilt.
            JianZaoPanel jian = (JianZaoPanel)Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_JianZaoPanel];
            if (jian.isVisable)
            {
                jian.OnRefreshManuForAct();
            }
        }
        /// <summary>
        /// Readers use fixed positions in this list, so the order of the Add calls is the layout.
        /// Dial sits at index 0, RechargeMore at 9, three false entries at 10 to 12, then Arena at
        /// 13, the four build flags at 14 to 17, and ExclusiveExchange at 18, for 19 entries in
        /// all. Clearing first means a repeated reply replaces the list instead of growing it to 38
        /// entries.
        /// </summary>
        public void AddActStateList(com.torlebex.xxjn.proto.GetAllActStateResponse res)
        {
            // Without this Clear, a second reply would add its values after the old ones, and
            // index-based readers would keep seeing the first reply.
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Clear();
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.Dial);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.OnlineGift);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.Week);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.TimeExchange);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.TimeBuy);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.GroupBuy);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.BuyWithOne);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.RechargeGift);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.CostGift);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.RechargeMore);
            // These three constant entries fill slots 10, 11 and 12. They keep Arena and every
            // later flag at its expected index, so removing one would shift all later flags down
            // by one.
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(false);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(false);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(false);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.Arena);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.BuildGold);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.BuildDiamondSoul);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.BuildDiamondEquip);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.BuildRateSoul);
            Singleton<DataPool>.Instance.mActiveManager.actStateList.Add(res.ExclusiveExchange);
        }
        /// <summary>
        /// Unlike the all-state handler, the main UI is given the raw reply before the manager
        /// stores the parsed one. So anything the main UI reads from the manager at this point
        /// still holds the previous time-exchange data.
        /// </summary>
        public void OnResponseGetTimeExchange(object arg)
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actTimeExchangeType, arg);
            }

            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetTimeExchangeResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetTimeExchangeResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateTimeExchangeView(response);
        }
        /// <summary>
        /// The single-item reply skips the main UI and only goes to the manager. Redrawing the item
        /// is left to UpdateTimeExchangeItemView.
        /// </summary>
        public void OnResponseGetTimeExchangeItem(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.TimeExchangeItemResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.TimeExchangeItemResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateTimeExchangeItemView(response);
        }

        /// <summary>
        /// Has the same shape as the time-exchange handler: the raw bytes go to the main UI when it
        /// is visible, and then the parsed reply goes to the manager.
        /// </summary>
        public void OnResponseGetTimeBuy(object arg)
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actTimeBuyType, arg);
            }

            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetTimeBuyResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetTimeBuyResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateTimeBuyView(response);
        }
        /// <summary>
        /// Item-level reply for timed purchases. It only updates the manager's view and sends no
        /// further request.
        /// </summary>
        public void OnResponseGetTimeBuyItem(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.TimeBuyItemResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.TimeBuyItemResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateTimeBuyItemView(response);
        }
        /// <summary>
        /// Has the same shape as the other list handlers. The main UI gets the bytes under the
        /// cost-gift activity type, and the parsed reply updates the expense-gift view.
        /// </summary>
        public void OnResponseGetExpenseGift(object arg)
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actCostGiftType, arg);
            }

            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetCostGiftResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetCostGiftResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateExpenseGiftView(response);
        }
        /// <summary>
        /// Item-level reply for the expense gift. The manager decides what to redraw, and nothing
        /// is requested again from here.
        /// </summary>
        public void OnResponseGetExpenseItemGift(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.CostGiftItemResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.CostGiftItemResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateExpenseGiftItemView(response);
        }
        /// <summary>
        /// Follows the same order as the all-activity-state handler: store the payment flags,
        /// redraw the payment buttons from them, then hand the raw bytes to the main UI and request
        /// its child activities.
        /// </summary>
        public void OnResponseGetAllPaymentActState(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetPaymentActStateResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetPaymentActStateResponse>(stream);
            AddPaymentActStateList(response);
            Singleton<DataPool>.Instance.mActiveManager.UpdatePaymentActPanelViewBtn();
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actPaymentActStateType, arg);
                (panel as MainUI).SendPaymentActStateChild();
            }
        }
        /// <summary>
        /// Builds a two-slot list, with daily_recharge_gift at index 0 and overflow_gift at index
        /// 1. It also copies overflow_gift into the account info, so code reading the flag from
        /// there stays in step with the list. The Clear keeps the list at exactly two entries
        /// across repeated replies.
        /// </summary>
        public void AddPaymentActStateList(com.torlebex.xxjn.proto.GetPaymentActStateResponse res)
        {
            Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList.Clear();
            Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList.Add(res.daily_recharge_gift);
            Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList.Add(res.overflow_gift);
            // This writes through GameMain.Instance.dataPool, while the list above goes through
            // Singleton<DataPool>.Instance. A change to either access path should keep both
            // pointing at the data that readers of this flag use.
            GameMain.Instance.dataPool.acountInfo.is_overflow_gift = res.overflow_gift;
        }

        /// <summary>
        /// The main UI is handed the raw bytes first, and then the parsed daily-recharge-gift reply
        /// updates the manager.
        /// </summary>
        public void OnResponseGetActPaymentDailyRechargeGift(object arg)
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actDailyRechargeGiftType, arg);
            }

            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetDailyRechargeGiftResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetDailyRechargeGiftResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateActPaymentDailyRechargeGift(response);
        }
        /// <summary>
        /// Only the parsed first-recharge reply is passed to the manager. There is no panel check
        /// and no follow-up request.
        /// </summary>
        public void OnResponseGetActPaymentFirstRechargeGift(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.FirstRechargeGiftResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.FirstRechargeGiftResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateActPaymentFirstRechargeGift(response);
        }
        /// <summary>
        /// Status reply for the overflow gift. It goes to the manager, which decides what to
        /// redraw.
        /// </summary>
        public void OnResponseGetActPaymentGetOverRechargeGift(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetOverflowGiftStatusResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetOverflowGiftStatusResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateActPaymentGetOverRechargeGift(response);
        }
        /// <summary>
        /// Claim reply for the overflow gift. Unlike the claim handlers further down, it does not
        /// check result here, so the manager receives failed replies too.
        /// </summary>
        public void OnResponseGetActPaymentOverRechargeGift(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.OverflowGiftResponse response = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.OverflowGiftResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateActPaymentOverRechargeGift(response);
        }


        /// <summary>
        /// The charge-activity list is parsed and stored inside updataChargeActList, not here.
        /// Buttons are then redrawn from it before the main UI gets the raw bytes and requests the
        /// child states.
        /// </summary>
        public void OnResponseGetAllChargeActState(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetRechargeActStateResponse acrc = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetRechargeActStateResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.updataChargeActList(acrc);
            Singleton<DataPool>.Instance.mActiveManager.UpdateChargeActPanelViewBtn();
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actAllRechargeActStateType, arg);
                (panel as MainUI).SendAllRechargeActStateChild();
            }
        }

        /// <summary>
        /// Nothing is stored for week and month cards. The parsed reply reaches the card panel only
        /// when it is visible, so a reply that arrives while the panel is hidden is dropped.
        /// Unity's SendMessage calls InitView by name on the panel's root object, so renaming that
        /// method on the receiving script breaks this link without a compile error.
        /// </summary>
        public void OnResponseGetWeekMonthCardState(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetWeekMonthStatusResponse weekMonthStatus = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetWeekMonthStatusResponse>(stream);
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].mRoot.SendMessage("InitView", weekMonthStatus);
            }
        }

        /// <summary>
        /// Claiming a card reward does nothing unless result is 0. On 0 it shows the tip on the
        /// visible card panel and asks for the card state again, whose reply comes back through the
        /// handler above and redraws the panel.
        /// </summary>
        public void OnResponseGetWeekMonthCardReward(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.WeekMonthResponse weekMonthResponse = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.WeekMonthResponse>(stream);
            if (weekMonthResponse.result == 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].mRoot.SendMessage("showRewardTip", weekMonthResponse);
                }
                GetInstance().SendGetWeekMonthCardState();
            }
        }

		/// <summary>
		/// Stores the parsed VIP recharge gift status in the manager, which redraws the VIP view.
		/// No panel visibility check happens here.
		/// </summary>
		public void OnResponseGetVipRechargeGiftState(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetVIPRechargeGiftStatusResponse acrc = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetVIPRechargeGiftStatusResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateActVipView(acrc);
        }
		
		/// <summary>
		/// After a claim with result 0, the reward is shown first and then the status is requested
		/// again. Because of that order, the refreshed status arrives after the reward display.
		/// </summary>
		public void OnResponseGetVipRechargeGift(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.VipRechargeGiftResponse resq = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.VipRechargeGiftResponse>(stream);
            if (resq.result == 0)
            {
                Singleton<DataPool>.Instance.mActiveManager.showActVipReward();
                GetInstance().SendGetVIPRechargeGiftStatesPacket();
            }
        }

        /// <summary>
        /// When cost_rmb is 0, the reply simply goes to the fund panel if it is visible. Otherwise
        /// the first role_buy entry with buy false sends the reply to the panel, sets
        /// is_first_recharge and returns. If every entry is bought, or the list is empty, the panel
        /// is not initialised and the full charge-activity state is requested instead. For example,
        /// with cost_rmb 5 and entries [buy=true, buy=false], the second entry triggers InitView
        /// and no charge-activity request is sent.
        /// </summary>
        public void OnResponseGetGrowUpFundStates(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetGrowUpFundStatusResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetGrowUpFundStatusResponse>(stream);
            if (res.cost_rmb != 0)
            {
                foreach (com.torlebex.xxjn.proto.RoleBuy rb in res.role_buy)
                {
                    if (!rb.buy)
                    {
                        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
                        {
                            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].mRoot.SendMessage("InitView", res);
                        }
                        // This flag is set even when the fund panel is hidden, so other code
                        // reading the account info sees it whether or not the fund view was
                        // redrawn.
                        GameMain.Instance.dataPool.acountInfo.is_first_recharge = true;
                        return;
                    }
                }
                // This is reached only after the loop finds no unbought entry. For example,
                // cost_rmb 5 with [buy=true, buy=true] asks for every charge activity's state
                // instead of drawing the fund panel.
                GetInstance().SendGetAllChargeActivityPacket();
            }
            else
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].mRoot.SendMessage("InitView", res);
                }
            }
        }

        /// <summary>
        /// A claim with result 0 shows the tip, which takes no argument here, and then requests the
        /// fund status again. That reply comes back through the branching handler above.
        /// </summary>
        public void OnResponseGetGrowUpFund(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GrowUpFundResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GrowUpFundResponse>(stream);
            if (res.result == 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund].mRoot.SendMessage("showRewardTip");
                }
                GetInstance().SendGetGrowUpFundStatesPacket();
            }
        }

        /// <summary>
        /// Luck-gift status is not stored. It is forwarded only to a visible luck-gift panel
        /// through SendMessage("InitView").
        /// </summary>
        public void OnResponseGetLuckGiftState(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetLuckPackageStatusResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetLuckPackageStatusResponse>(stream);
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].mRoot.SendMessage("InitView", res);
            }
        }
        /// <summary>
        /// On a result of 0, it builds a CommonReward with only the diamond count filled in and
        /// hands it to the scene manager's command panel with a null second argument. It then
        /// refreshes the luck-package status. A nonzero result shows nothing and sends nothing.
        /// </summary>
        public void OnResponseGetLuckGiftDiamond(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.LuckDiamondResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.LuckDiamondResponse>(stream);
            if (res.result == 0)
            {
                com.torlebex.xxjn.proto.CommonReward mer = new com.torlebex.xxjn.proto.CommonReward();
                mer.diamond = res.diamond;
                Singleton<SceneMgr>.Instance.CreateCommandPanel(mer, null);
                GetInstance().SendGetLuckPackageStatusPacket();
            }
        }
        /// <summary>
        /// The package claim passes true to showRewardTip, while the diamond claim above shows its
        /// reward through a command panel instead. Both send the same status request afterwards.
        /// </summary>
        public void OnResponseGetLuckGiftPackpage(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.LuckPackageResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.LuckPackageResponse>(stream);
            if (res.result == 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Luck_Gift].mRoot.SendMessage("showRewardTip", true);
                }
                GetInstance().SendGetLuckPackageStatusPacket();
            }
        }

        /// <summary>
        /// The manager always receives the recharge gift reply, and the limit-recharge panel also
        /// gets it through SendMessage when it is visible.
        /// </summary>
        public void OnResponseGetRechargeGift(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetRechargeGiftResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetRechargeGiftResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateRechargeGiftView(res);
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].mRoot.SendMessage("InitView", res);
            }
        }
        /// <summary>
        /// Reads the same reply type as the handler above but leaves the manager alone. It only
        /// feeds the accumulated-recharge diamond panel when that panel is visible.
        /// </summary>
        public void OnResponseGetRechargeGiftDiamond(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetRechargeGiftResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetRechargeGiftResponse>(stream);
			if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].isVisable)
            {
				Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].mRoot.SendMessage("InitView", res);
            }
        }
        /// <summary>
        /// The manager is updated before result is checked, so it receives failed claims as well.
        /// Only a result of 0 shows the tip and sends the recharge gift request, whose reply then
        /// redraws through the handler above.
        /// </summary>
        public void OnResponseGetRechargeGiftItem(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.RechargeGiftItemResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.RechargeGiftItemResponse>(stream);
            Singleton<DataPool>.Instance.mActiveManager.UpdateRechargeGiftItemView(res);
            if (res.result == 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.LimitRecharge].mRoot.SendMessage("showRewardTip");
                }
                GetInstance().SendRechargeGiftMessage();
            }
        }
        /// <summary>
        /// Diamond counterpart of the claim above. It does not call the manager, and on a result of
        /// 0 it sends the diamond-specific request, so the plain and diamond paths each refresh
        /// only their own panel.
        /// </summary>
        public void OnResponseGetRechargeGiftItemDiamond(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.RechargeGiftItemResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.RechargeGiftItemResponse>(stream);
            if (res.result == 0)
            {
				if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].isVisable)
                {
					Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].mRoot.SendMessage("showRewardTip");
                }
                GetInstance().SendRechargeGiftDiamondMessage();
            }
        }

        /// <summary>
        /// For example, an act_id of 57 selects actBuildDiamondEquipType, so a visible main UI gets
        /// the raw bytes under that type before the parsed reply goes to UpdateBuildView.
        /// </summary>
        public void OnResponseGetActBuild(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetActBuildResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetActBuildResponse>(stream);
            // Only act ids 55 to 58 map to a build type. Any other id leaves actNoneType, so
            // the main UI is not touched, but UpdateBuildView below still receives the reply.
            MainUIModel.ActType mType = MainUIModel.ActType.actNoneType;
            if (res.act_id == 55)
            {
                mType = MainUIModel.ActType.actBuildGoldType;
            }
            else if (res.act_id == 56)
            {
                mType = MainUIModel.ActType.actBuildDiamondSoulType;
            }
            else if (res.act_id == 57)
            {
                mType = MainUIModel.ActType.actBuildDiamondEquipType;
            }else if (res.act_id == 58)
            {
                mType = MainUIModel.ActType.actBuildRateSoulType;
            }
            else
            {
                mType = MainUIModel.ActType.actNoneType;
            }
            if (mType != MainUIModel.ActType.actNoneType)
            { 
                PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
                if (panel.isVisable)
                {
                    (panel as MainUI).ShowAllAcitivty(mType, arg);
                }
            }
            Singleton<DataPool>.Instance.mActiveManager.UpdateBuildView(res);
        }

        /// <summary>
        /// The main UI gets the raw bytes before parsing, under the daily total recharge type. The
        /// parsed reply then reaches the daily-recharge panel only when it is visible, and nothing
        /// is stored in the manager.
        /// </summary>
        public void OnResponseGetDailyRechargeState(object arg)
        {
            PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2];
            if (panel.isVisable)
            {
                (panel as MainUI).ShowAllAcitivty(MainUIModel.ActType.actDailyTotalRechargeGiftType, arg);
            }

            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse>(stream);
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].mRoot.SendMessage("InitView", res);
            }
        }
        /// <summary>
        /// The diamond variant skips the main UI entirely and only feeds the diamond daily-recharge
        /// panel through SendMessage.
        /// </summary>
        public void OnResponseGetDailyRechargeStateDiamond(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.GetDailyTotalRechargeGiftResponse>(stream);
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].mRoot.SendMessage("InitView", res);
            }
        }

        /// <summary>
        /// After a claim with result 0, it shows the tip on the daily-recharge panel and sends the
        /// plain daily-recharge state request. The diamond handler below uses its own request, so
        /// the two paths do not refresh each other.
        /// </summary>
        public void OnResponseGetDailyRechargeGift(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.DailyRechargeGiftResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.DailyRechargeGiftResponse>(stream);
            if (res.result == 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].mRoot.SendMessage("showRewardTip");
                }
                GetInstance().SendGetDailyRechargeStatePacket();
            }
        }

        /// <summary>
        /// Mirrors the claim above for the diamond panel. It sends the diamond state request, whose
        /// reply comes back through OnResponseGetDailyRechargeStateDiamond.
        /// </summary>
        public void OnResponseGetDailyRechargeGiftDiamond(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.DailyRechargeGiftResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.DailyRechargeGiftResponse>(stream);
            if (res.result == 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].mRoot.SendMessage("showRewardTip");
                }
                GetInstance().SendGetDailyRechargeStateDiamondPacket();
            }
        }
        /// <summary>
        /// The reply is not parsed here. The raw argument goes to the ActCarnivalItemPanel
        /// component on the carnival panel's root, and only while that panel is visible.
        /// </summary>
        public void OnResponseCarnival(object arg)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].mRoot.GetComponent<ActCarnivalItemPanel>().OnResponseCarnivalResponse(arg);
            }
        }
        /// <summary>
        /// The reward reply is also passed on unparsed, this time to the reward item held by the
        /// carnival item panel, which reads the bytes itself.
        /// </summary>
        public void OnResponseCarnivalReward(object arg)
        {
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua].mRoot.GetComponent<ActCarnivalItemPanel>().actCarnivalRewardItem.OnResponseCarnivalRewardResponse(arg);
            }
        }
        /// <summary>
        /// Unlike the two carnival handlers above, this one parses the final-reward status before
        /// handing it to the final-reward panel component. It is dropped if that panel is hidden.
        /// </summary>
        public void OnResponseCarnivalFinal(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.CarnivalFinalResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.CarnivalFinalResponse>(stream);
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].isVisable)
            {
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].mRoot.GetComponent<ActCarnivalFinalRewardPanel>().OnResponseCarnivalFinal(res);
            }
        }
        /// <summary>
        /// On a result of 0, the current final-reward item shows its reward with true, and then the
        /// final status is requested again. That reply returns through OnResponseCarnivalFinal.
        /// </summary>
        public void OnResponseCarnivalFinalReward(object arg)
        {
            byte[] mbArg = (byte[])arg;
            System.IO.Stream stream = new System.IO.MemoryStream(mbArg);
            com.torlebex.xxjn.proto.CarnivalFinalRewardResponse res = ProtoBuf.Serializer.Deserialize<com.torlebex.xxjn.proto.CarnivalFinalRewardResponse>(stream);
            if (res.result == 0)
            {
                if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].isVisable)
                {
                    Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_finalreward].mRoot.GetComponent<ActCarnivalFinalRewardPanel>().currActCarnivalFinalRewardItem.showReward(true);
                }
                GetInstance().Send_Get_Carnival_Final_packet();
            }
        }
    }
}
