/*
 * Builds and sends client-to-server request packets for many game features: expeditions, the
 * military forces war, soul skills and equipment, mail, welfare and recharge activities, sign-in,
 * account binding and store purchase receipts. Each public method follows one pattern: it creates
 * a packet, copies its arguments into the packet's data fields and hands it to
 * GameMain.Instance.Send, without waiting for or reading any reply. The battle-finish request is
 * the only one with real logic. It reads the live battle from ArmyManager.Current and the current
 * ship from the DataPool's military manager, so it must be called while both are still populated.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using UnityEngine;
using JNDebugger;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Core;
namespace Core
{
    /// <summary>
    /// 游戏协议处理
    /// 消息类，接收之后改怎么样分发，规定游戏的整个何时的流程
    /// !!!所有协议接口写在该类中!!!使用的时候添加复写对于方法接口
    /// </summary>
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// 军事发送完成远征协议
        /// </summary>
        public void SendMessageCompleteExpedition(long gid)
        {
            // The gid argument is sent as the expedition's database id, the only field this
            // request sets.
            CompleteExpeditionPacket packet = new CompleteExpeditionPacket();
            packet.data.expeditionDbId = gid;
            GameMain.Instance.Send(packet);
           
        }

        /// <summary>
        /// 军事发送取消远征协议
        /// </summary>
        public void SendMessageCancelExpeditionPacket(long gid) {
            // Carries the same single expedition database id as the complete request, but uses a
            // different packet type, so the server receives a cancellation instead.
            CancelExpeditionPacket packet = new CancelExpeditionPacket();
            packet.data.expeditionDbId = gid;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 军事发送金镰玫瑰加次数协议
        /// </summary>
        public void SendAddMilitaryNumMessage(int id) {
          
            // The id argument is written to item_id, so callers pass the identifier of the item
            // used to add attempts, not a number of attempts.
            MilitaryAddMilitaryNumPacket packet = new MilitaryAddMilitaryNumPacket();
            packet.data.item_id = id;
            GameMain.Instance.Send(packet);
        }



        /// <summary>
        /// Requests the forces-war main data; no payload field is set, so it is a plain fetch.
        /// </summary>
        public void SendGetForcesWarMainMessage() {
            MilitaryGetForcesWarMainPacket packet = new MilitaryGetForcesWarMainPacket();
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// The parameter is named shipIp but is written to ship_id, so callers pass the ship's id.
        /// </summary>
        public void SendForcesWarAttackTargetMessage(int shipIp) {

            MilitaryGetForcesWarAttackTargetPacket packet = new MilitaryGetForcesWarAttackTargetPacket();
            packet.data.ship_id = shipIp;
            GameMain.Instance.Send(packet);     
        }

        public void SendForcesWarAttackMessage(MilitaryManager.ForcesWarAttack attData) {
           
            // Copies the four fields of the attack description one to one into the request;
            // attData is dereferenced directly, so it must not be null.
            MilitaryForcesWarAttackPacket packet = new MilitaryForcesWarAttackPacket();
            packet.data.attack_type = attData.attack_type;
            packet.data.target_role_id = attData.target_role_id;
            // Logs the target role id on every attack request, before the packet is sent.
            Debugger.Log("xyz 军事攻击敌方战舰英雄id++++++++"+attData.target_role_id);
            packet.data.matrix = attData.matrix;
            packet.data.rsId = attData.rsId;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 战斗结束
        /// </summary>
        public void SendForcesWarBattleFinishMessage() {
            // Summarizes the battle's survivors for each side. Every army that still has a hero
            // contributes its position and current HP; remaining soldiers are reported as a single
            // count only when a side has no hero left at all.
            MilitaryForcesWarBattleFinishPacket packet = new MilitaryForcesWarBattleFinishPacket();
            ForcesWarBattleFinishRequest data = new ForcesWarBattleFinishRequest();
          
            // Side 0 fills the attacker fields (leftAtk, leftAtkDogface) and side 1 fills the
            // defender fields (leftDef, leftDefDogface), so both indexes must exist on
            // ArmyManager.Current.sides.
            SideControl sideLeft = ArmyManager.Current.sides[0];
            int dogNum = 0;
            foreach (var army in sideLeft.allArmyList) {
                // armyLeft stays null when the army has no hero control, which routes that army
                // into the soldier count below.
                BattleSoulLeft armyLeft = null;
                if (army.heroControl != null) {
                    armyLeft = new BattleSoulLeft();
                    armyLeft.pos = army.armyData.netPos;
                    // The cast truncates current HP to an integer, e.g. 152.9 becomes 152.
                    armyLeft.curHp = (int)army.heroControl.fightData.curhp;
                }
                if (armyLeft != null) {
                    data.leftAtk.Add(armyLeft);
                } else {
                    // Only armies without a hero add their soldiers here; soldiers in armies that
                    // have a hero are never counted.
                    dogNum += army.soliderControlList.Count;
                }
            }
            // Example: armies A (hero, HP 300) and B (no hero, 5 soldiers) give one leftAtk entry,
            // and leftAtkDogface is not set because the list is non-empty. If neither army had a
            // hero, leftAtkDogface would be the total soldier count.
            if (data.leftAtk.Count <= 0) {
                data.leftAtkDogface = dogNum;
            }

            SideControl sideRight = ArmyManager.Current.sides[1];
            // Resets the counter so the defender total does not include the attacker soldiers
            // counted above.
            dogNum = 0;
            foreach (var army in sideRight.allArmyList) {
                // Defender heroes use the same BattleSoulLeft entry type; only the destination
                // list differs.
                BattleSoulLeft armyLeft = null;
                if (army.heroControl != null) {
                    armyLeft = new BattleSoulLeft();
                    armyLeft.pos = army.armyData.netPos;
                    armyLeft.curHp = (int)army.heroControl.fightData.curhp;
                }
                if (armyLeft != null) {
                    data.leftDef.Add(armyLeft);
                } else {
                    dogNum += army.soliderControlList.Count;
                }
            }
            if (data.leftDef.Count <= 0) {
                data.leftDefDogface = dogNum;
            }

            // leftSeconds takes the shared fight data's time limit as it stands when the request
            // is built.
            data.leftSeconds = GameMain.Instance.dataPool.shareFightData.fightTimeLimit;
            // The ship id and its database key both come from the military manager's current ship,
            // which must still be set when the battle ends.
            data.ship_id = Singleton<DataPool>.Instance.mMilitaryManager.CurShipDat.ship_id;
            data.ship_pk = Singleton<DataPool>.Instance.mMilitaryManager.CurShipDat.id;

            // Replaces the packet's data object as a whole instead of filling its existing data,
            // unlike the other senders in this class.
            packet.data = data;
            GameMain.Instance.Send(packet);   
        }



        /// <summary>
        /// Asks for the forces-war score ranking; nothing is set on the request.
        /// </summary>
        public void SendForcesWarScoreRankMessage() {
            MilitaryForcesWarScoreRankRequestPacket packet = new MilitaryForcesWarScoreRankRequestPacket();
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 军事发送购买物品协议，比如购买军团币之类
        /// </summary>
        public void SendBuyMilitaryMessage(int id) {
            // id is sent as item_id, the same field shape the attempt-purchase request uses.
            MilitaryBuyMilitaryPacket packet = new MilitaryBuyMilitaryPacket();
			packet.data.item_id = id;
            GameMain.Instance.Send(packet);
		}



        #region 【玩家操作相关协议】

        /// <summary>
        /// 技能升级
        /// </summary>
        public void SendSkillLevelUp(long soulID, int skillIndex)
        {
            // soulID selects the soul and skillIndex selects which of its skills to upgrade.
            SoulSkillUpPacket mSkillUpPacket = new SoulSkillUpPacket();
            mSkillUpPacket.data.soulId = soulID;
            mSkillUpPacket.data.skillIdx = skillIndex;
            GameMain.Instance.Send(mSkillUpPacket);
        }



        /// <summary>
        /// 一键穿装备
        /// </summary>
        public void SendOneKeyEquipPacket(long soulDbId, List<long> listEquipDbId)
        {
            OneKeyEquipPacket mOneKeyEquipPacket = new OneKeyEquipPacket();
            mOneKeyEquipPacket.data.soulDbId = soulDbId;
            // Copies each equipment id in list order. An empty list still sends the request
            // carrying only the soul id, and a null list throws before anything is sent.
            for (int i = 0; i < listEquipDbId.Count; i++)
            {
                mOneKeyEquipPacket.data.equip_db_id.Add(listEquipDbId[i]);
            }
            GameMain.Instance.Send(mOneKeyEquipPacket);
        }

        /// <summary>
        /// 一键强化
        /// </summary>
        public void SendOneKeyStrengthenPacket(long soulDbId)
        {
            OneKeyStrengthenPacket mOneKeyStrengthenPacket = new OneKeyStrengthenPacket();
            // Only the soul id is sent; the server picks what to strengthen.
            mOneKeyStrengthenPacket.data.soulDbId = soulDbId;
            GameMain.Instance.Send(mOneKeyStrengthenPacket);
        }

        /// <summary>
        /// 一键脱装备
        /// </summary>
        public void SendOneKeyRemovePacket(long soulDbId)
        {
            OneKeyRemoveEquipPacket mOneKeyRemoveEquipPacket = new OneKeyRemoveEquipPacket();
            // Only the soul id is sent, so every removal for that soul rests on this one request.
            mOneKeyRemoveEquipPacket.data.soulDbId = soulDbId;
            GameMain.Instance.Send(mOneKeyRemoveEquipPacket);
        }

		public void SendUpSoulLvPacket(long rsId, long id){
			UpSoulLvPacket upSoulLvPacket = new UpSoulLvPacket ();
			upSoulLvPacket.data.rsId = rsId;
			upSoulLvPacket.data.id = id;
			// num is fixed at 1, so each call asks for a single level; several levels need
			// repeated calls.
			upSoulLvPacket.data.num = 1;
			GameMain.Instance.Send (upSoulLvPacket);
		}

        /// <summary>
        /// 竞技场任务领取阶数奖励
        /// </summary>
        public void SendMessageGetArenaTitleRewardPacket()
        {
            // Claims the arena title tier reward; no field is set.
            GetArenaTitleRewardPacket mGetArenaTitleRewardPacket = new GetArenaTitleRewardPacket();
            GameMain.Instance.Send(mGetArenaTitleRewardPacket);
        }

        /// <summary>
        /// 体力购买
        /// </summary>
        public void SendBuyEnergy()
        {
            BuyEnergyPacket mBuyEnergyPacket = new BuyEnergyPacket();
            // Each call sends one purchase request with no quantity field set.
            GameMain.Instance.Send(mBuyEnergyPacket);
        }

        /// <summary>
        /// 获取邮件
        /// </summary>
        public void SendGetMailList()
        {
            GetMailListPacket packet = new GetMailListPacket();
            GameMain.Instance.Send(packet);
        }

        /// <summary>
		/// 读邮件
        /// </summary>
        public void SendReadMail(long id)
        {
            ReadMailPacket packet = new ReadMailPacket();
            // id names the mail to mark as read.
            packet.data.id = id;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 领取邮件附件 一封或 多封
        /// </summary>
        public void SendRecMailReward(List<long> ids)
        {
            RecMailRewardPacket packet = new RecMailRewardPacket();
            // Copies every id into the packet, so one call can claim attachments from several
            // mails; an empty list sends a request with no ids.
            foreach (var item in ids)
            {
                packet.data.ids.Add(item);
            }
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 删除无附件的邮件
        /// </summary>
        public void SendRemoveNoRewardMail(long id)
        {
            RemoveNoRewardMailPacket packet = new RemoveNoRewardMailPacket();
            // Takes a single mail id; removing several mails needs one call per id.
            packet.data.id = id;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 在线奖励
        /// </summary>
        public void SendOnlineGift()
        {
            OnlineGiftPacket packet = new OnlineGiftPacket();
            // Claims the online reward with no parameters.
            GameMain.Instance.Send(packet);
        }


        /// <summary>
        /// 获取所有的福利活动状态
        /// </summary>
        public void SendGetFuLiActState()
        {
            Get_FuLi_Act_State_Packet packet = new Get_FuLi_Act_State_Packet();
            GameMain.Instance.Send(packet);
        }
       
        /// <summary>
        /// 等级礼包请求
        /// </summary>
        public void SendGetLevelReward()
        {
            Get_Level_Reward_Packet packet = new Get_Level_Reward_Packet();
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 等级礼包领取的请求
        /// </summary>
        public void SendLevelReward(int id)
        {
            Level_Reward_Packet packet = new Level_Reward_Packet();
            // id is written to entry_id to pick which level gift entry to claim; the fetch request
            // above carries no id.
            packet.data.entry_id = id;
            GameMain.Instance.Send(packet);
        }
       
        /// <summary>
        /// 七日乐活动请求
        /// </summary>
        public void SendGetSevenLandReward()
        {
            Get_SevenLand_Reward_Packet packet = new Get_SevenLand_Reward_Packet();
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 七日乐达成奖励的领取请求
        /// </summary>
        public void SendSevenLandReward(int id)
        {
            SevenLand_Reward_Packet packet = new SevenLand_Reward_Packet();
            // Same shape as the level gift claim: entry_id picks the seven-day entry being
            // claimed.
            packet.data.entry_id = id;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 获取最近聊天信息
        /// </summary>
        public void SendGetChatCacheRequest(ChatType type)
        { 
           GetChatCache packet = new GetChatCache();
           // type selects the chat channel whose recent messages are requested.
           packet.data.type = type;
           GameMain.Instance.Send(packet);
        }

        #region 签到

        /// <summary>
        /// 签到
        /// </summary>
        public void SendSignIn(int type)
        { 
            SignInPacket packet=new SignInPacket();
            // The integer type is passed through unchanged as the sign-in kind.
            packet.data.type=type;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 首冲标志请求
        /// </summary>
        public void SendGetFistOpenState()
        {
            // Fetches the first-recharge flag; no field is set.
            GetFistOpenStatePacket packet = new GetFistOpenStatePacket();
            GameMain.Instance.Send(packet);
        }

        #endregion

        public void SendEventChapterInfo(int eventId)
        {
            GetEventMainPacket packet = new GetEventMainPacket();
            // eventId selects which event's chapter information is requested.
            packet.data.event_id = eventId;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 购买次元掉落翻倍次数
        /// </summary>
        public void SendBuyEventDoubleDropNum()
        {
            BuyEventDoubleDropNumPacket packet = new BuyEventDoubleDropNumPacket();
            // Buys a drop-doubling attempt; no count or event id is sent.
            GameMain.Instance.Send(packet);
        }


        public void SendOpenBox(int eventId, int boxId) {

            OpenBoxPacket packet = new OpenBoxPacket();
            // Both the event id and the box id are sent, so a box is identified within its event.
            packet.data.event_id = eventId;
            packet.data.box_id = boxId;
            GameMain.Instance.Send(packet);
        }

        public void SendRecChapterStarReward(int rewardId) {
            RecChapterStarRewardPacket packet = new RecChapterStarRewardPacket();
            // rewardId is written to chapterRewardId to pick the star reward to claim.
            packet.data.chapterRewardId = rewardId;
            GameMain.Instance.Send(packet);
        }

        public void SendGetLoginRewardInfo() {
            Get_Login_Reward_Info_Packet packet = new Get_Login_Reward_Info_Packet();
            GameMain.Instance.Send(packet);
        }

        public void SendReceiveLoginReward(int rewardId) {
            Receive_Login_Reward_Packet packet = new Receive_Login_Reward_Packet();
            // The fetch above takes no arguments; this claim sends the chosen reward_id.
            packet.data.reward_id = rewardId;
            GameMain.Instance.Send(packet);
        }
        public void SendIOSRECHAR(string Rechar)
        {
            IosRecharge packet = new IosRecharge();
            // The receipt string is forwarded unchanged in the packet's data field.
            packet.data.data=Rechar;
            GameMain.Instance.Send(packet);
        }

        public void SendBindingGoogleOrFBPacket(int type, string id)
        {
            BindingGoogleOrFBRequestPacket packet = new BindingGoogleOrFBRequestPacket();
            // binding_type picks the account kind and binding_id carries that account's id, both
            // passed through as given.
            packet.data.binding_type = type;
            packet.data.binding_id = id;
            GameMain.Instance.Send(packet);
        }

        /// <summary>
        /// 谷歌充值
        /// </summary>
        /// <param name="info">获取的json结构的字符串</param>
        /// <param name="signature">签名</param>
        public void SendRENLEVELGooglePlayPayInfoRequestPacket(string info, string signature, string amount)
        {
            RENLEVELRechargePacket packet = new RENLEVELRechargePacket();
            // The purchase JSON, its signature and the amount are forwarded as received; nothing
            // is checked on the client here.
            packet.data.jsonPurchaseInfo = info;
            packet.data.signature = signature;
            packet.data.amount = amount;
            GameMain.Instance.Send(packet);
        }

        #region 评论活动

        /// <summary>
        /// Fetches the comment activity state; the gift request below claims its reward.
        /// </summary>
        public void SendGetCommentGoogle()
        {
            Get_Comment_Packet packet = new Get_Comment_Packet();
            GameMain.Instance.Send(packet);
        }
        public void SendGetCommentGiftGoogle()
        {
            Get_Comment_Gift_Packet packet = new Get_Comment_Gift_Packet();
            GameMain.Instance.Send(packet);
        }
        #endregion

        #region 充值单笔活动
        /// <summary>
        /// In this single-recharge group, the plain Get requests fetch activity state and the
        /// Reward requests send an entry_id for the tier to claim; the Diamond variants use
        /// separate packet types with the same shapes.
        /// </summary>
        public void SendGetActSingleRecharge() {
            GetActSingleRechargePacket packet = new GetActSingleRechargePacket();
            GameMain.Instance.Send(packet);
        }
        public void SendGetActSingleRechargeDiamond() {
            GetActSingleRechargeDiamondPacket packet = new GetActSingleRechargeDiamondPacket();
            GameMain.Instance.Send(packet);
        }
        public void SendGetActSingleRechargeReward(int entry_id) {
            GetActSingleRechargeRewardPacket packet = new GetActSingleRechargeRewardPacket();
            packet.data.entry_id = entry_id;
            GameMain.Instance.Send(packet);
        }

        public void SendGetActSingleRechargeRewardDiamond(int entry_id)
        {
            GetActSingleRechargeRewardDiamondPacket packet = new GetActSingleRechargeRewardDiamondPacket();
            packet.data.entry_id = entry_id;
            GameMain.Instance.Send(packet);
        }
        #endregion
        #region 充值多笔活动
        /// <summary>
        /// Fetches the multi-recharge activity; the reward request below sends the entry_id of the
        /// tier being claimed.
        /// </summary>
        public void SendGetActContinuousRecharge() {
            GetActContinuousRechargePacket packet = new GetActContinuousRechargePacket();
            GameMain.Instance.Send(packet);
        }
        public void SendGetActContinuousRechargeReward(int entry_id) {
            GetActContinuousRechargeRewardPacket packet = new GetActContinuousRechargeRewardPacket();
            packet.data.entry_id = entry_id;
            GameMain.Instance.Send(packet);
        }

        #endregion
        #region 充值排行
        /// <summary>
        /// Fetch-only, like the rebate and cumulative recharge requests below.
        /// </summary>
        public void SendGetActRechargeRank() {
            GetActRechargeRankPacket packet = new GetActRechargeRankPacket();
            GameMain.Instance.Send(packet);
        }
        #endregion
        #region 充值返利
        public void SendGetActRechargeGiveGaoDa() {
            GetActRechargeGiveGaoDaPacket packet = new GetActRechargeGiveGaoDaPacket();
            GameMain.Instance.Send(packet);
        }
        #endregion
        #region 开服累充
        public void SendGetActRechargeCumulativeServer() {
            GetActRechargeCumulativeServerPacket packet = new GetActRechargeCumulativeServerPacket();
            GameMain.Instance.Send(packet);
        }
        #endregion

        /// <summary>
        /// 用户完成分享操作向后台发送请求调用此端协议
        /// </summary>
        public void SendXmtfbShareActivityPacket(int type)
        {
            // type is sent as opt_type to report which share action the user completed.
            XMTFBSharePacket packet = new XMTFBSharePacket();
            packet.data.opt_type = type;
            GameMain.Instance.Send(packet);
        }
        #endregion

    }
}
