/*
 * Registers handlers for server reply opcodes and holds the handlers for sign-in, recharge
 * notices, platform payment signing, level-up rewards, exchange code state and the morra opening
 * time. Initialize_impl attaches each handler to GameMain.Instance.evt, which later calls it with
 * the reply as an object. For most handlers here that object is a byte array, read through a
 * MemoryStream and deserialized with protobuf-net into the message type for that opcode. Results
 * go to shared singletons such as DataPool, SceneMgr and CurMorraManager, or to the active
 * platform object, or they trigger new requests through GameMain.Instance.Send. The socket error
 * handler is the exception: its argument is an integer error code, not bytes.
 */
using System.Collections.Generic;
using System;
using System.IO;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using com.lorlatra.battlemodule;
namespace Core
{
    public partial class GGameMsgProcess : GTCPMsgProcess
    {
        /// <summary>
        /// Registers every reply listener this processor uses on the shared event hub. Opcodes are
        /// given either through the Opcodes constants or as bare numbers. A handler runs only for
        /// the opcode it is registered under, so a reply whose opcode is not listed here reaches
        /// none of these methods. Adding a reply type means writing the handler and adding its line
        /// here.
        /// </summary>
        protected override void Initialize_impl()
        {
            // OnResposeSignIn passes the reply to the sign-in panel, so that panel has to be
            // present in the current scene when this opcode arrives.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SIGNIN, OnResposeSignIn);

            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BINDINGGOOGLEORFB, OnResponseBindingFBORGoogleResult);
            // Bare opcode 2204 carries the recharge-success notice; its handler forwards only the
            // order id to TalkingDataManager.
            GameMain.Instance.evt.AddListener(2204, OnResposeRechargeSuccess);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_NOTIFY_ROLE_LEVEL_UP, OnResposeRoleLevelUpReward);

            // These bare opcodes are platform payment replies. The handlers for 2152, 2155, 2156
            // and 2157 each cast PlatformManager.platform to one platform class, so each works
            // only while that platform is the active one. The handler for 2154 does not cast; it
            // waits three seconds and then refreshes state.
            GameMain.Instance.evt.AddListener(2152,OnResposeGetUCSign);
            GameMain.Instance.evt.AddListener(2154,OnResposeGetQQRechage);
            GameMain.Instance.evt.AddListener(2155,OnResposeGetVIVOSign);
            GameMain.Instance.evt.AddListener(2156,OnResposeGetAmCreateOrder);
            GameMain.Instance.evt.AddListener(2157,OnResposeMHRRechargeEntry);
            GameMain.Instance.evt.AddListener(2158,OnResposeGetRENLEVELGooglePayResult);
            GameMain.Instance.evt.AddListener(2159, OnResposeGetSamSungPayResult);

            //称号奖励
            GameMain.Instance.evt.AddListener(Opcodes.Response_GetTitleReward, OnResposeTitleReward);
            #region Boss战 
            // Boss battle replies. Some are answers to this client's requests, such as exit, prize
            // pick, cooldown clearing and peeking. Others are pushed by the server, such as battle
            // state and remaining time, and retention info.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_CLEARREVIVECD, OnResposeReviveCD);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_EXIT, OnResposeBossExit);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_PICKPRIZE,OnResposeBossPickPrize);
            //世界野攻击CD加速
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_ACCELERATIONREVIVECD, OnResposeAccelerationReviveCd);
            //世界Boss窥视协议
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_PEEK, OnResposeGetPeek);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_PEEKFINISH, OnResposePeekFinish);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_INSPIRE, OnResposeGetInspire);
            //获取世界Boss战的详细信息协议的监听
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_WORLDBOSSUNIT, OnResposeWorldBossUnit);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_GET_BOSSMAIN, OnResposeGetBossMain);
            //服务器通知战斗状态和离战斗开始剩余时间
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_STATEANDTIME, onResponseBossStateAndTime);

            //响应服务器保留状态
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_RETENTIONINFO,onResponseRetentionInfo);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BOSS_PickPrizeReceive,onResponseBossPickPrizeReceive);
            #endregion
            #region 数据乐园
            // The data park dial: one reply carries the dial's info and the other the result of a
            // spin.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_DIALINFO, OnResponseGetDialInfo);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_DIAL, OnResponseDialResponse);
            #endregion

            #region 兑换活动
            // The exchange activity: the state of all activities first, then time-limited exchange
            // and time-limited buy, each with a list reply and a per-item reply.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_ALL_ACT_STATE, OnResponseGetAllActState);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_TIME_EXCHANGE, OnResponseGetTimeExchange);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_TIME_EXCHANGE_ITEM, OnResponseGetTimeExchangeItem);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_TIME_BUY, OnResponseGetTimeBuy);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_TIME_BUY_ITEM, OnResponseGetTimeBuyItem);
            #endregion
            #region 充值活动
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_EXPENSE_GIFT, OnResponseGetExpenseGift);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_EXPENSE_GIFT_ITEM, OnResponseGetExpenseItemGift);
            //充值礼包返利协议
            GameMain.Instance.evt.AddListener(2302, OnResponseGetAllPaymentActState);
            // Bare opcodes 2302 to 2306 form the recharge gift rebate group named in the comment
            // above. 2302 carries the state of all its activities and each of 2303 to 2306 has a
            // handler of its own.
            GameMain.Instance.evt.AddListener(2303, OnResponseGetActPaymentDailyRechargeGift);
            GameMain.Instance.evt.AddListener(2304, OnResponseGetActPaymentFirstRechargeGift);
            GameMain.Instance.evt.AddListener(2305, OnResponseGetActPaymentGetOverRechargeGift);
            GameMain.Instance.evt.AddListener(2306, OnResponseGetActPaymentOverRechargeGift);

            //充值类活动
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_ALL_CHARGEACT, OnResponseGetAllChargeActState);
            GameMain.Instance.evt.AddListener(2311, OnResponseGetWeekMonthCardState);
            GameMain.Instance.evt.AddListener(2312, OnResponseGetWeekMonthCardReward);
            GameMain.Instance.evt.AddListener(2313, OnResponseGetVipRechargeGiftState);
            GameMain.Instance.evt.AddListener(2314, OnResponseGetVipRechargeGift);
            GameMain.Instance.evt.AddListener(2315, OnResponseGetGrowUpFundStates);
            GameMain.Instance.evt.AddListener(2316, OnResponseGetGrowUpFund);
            GameMain.Instance.evt.AddListener(2317, OnResponseGetLuckGiftState);
            GameMain.Instance.evt.AddListener(2318, OnResponseGetLuckGiftDiamond);
            GameMain.Instance.evt.AddListener(2319, OnResponseGetLuckGiftPackpage);
            // Several recharge activities come as a pair of bare opcodes with separate handlers,
            // one of them with a Diamond suffix. The pairs are 2178 with 2377, 2179 with 2378,
            // 2320 with 2381 and 2321 with 2382, and further below 2365 with 2379 and 2366 with
            // 2380. Both members of a pair need registering when one is changed.
            GameMain.Instance.evt.AddListener(2178, OnResponseGetRechargeGift);
            GameMain.Instance.evt.AddListener(2377, OnResponseGetRechargeGiftDiamond);			
            GameMain.Instance.evt.AddListener(2179, OnResponseGetRechargeGiftItem);
            GameMain.Instance.evt.AddListener(2378, OnResponseGetRechargeGiftItemDiamond);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_ACT_BUILD, OnResponseGetActBuild);
            GameMain.Instance.evt.AddListener(2320, OnResponseGetDailyRechargeState);
            GameMain.Instance.evt.AddListener(2381, OnResponseGetDailyRechargeStateDiamond);
            GameMain.Instance.evt.AddListener(2321, OnResponseGetDailyRechargeGift);
            GameMain.Instance.evt.AddListener(2382, OnResponseGetDailyRechargeGiftDiamond);
            #endregion
            #region 嘉年华
            //嘉年华
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ROLE_LEVEL, OnResponseCarnival);
            // Carnival replies pair up by category. Each plain opcode, such as the role-level one
            // just above, goes to OnResponseCarnival, and each _REWARD opcode goes to
            // OnResponseCarnivalReward. These two handlers therefore receive the replies of
            // fifteen categories, from role level through forces war wins.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ROLE_LEVEL_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ECTYPE_PASS, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ECTYPE_PASS_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_HARD_ECTYPE_PASS, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_HARD_ECTYPE_PASS_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_SOUL_SKILL_UNLOCK, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_SOUL_SKILL_UNLOCK_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_SOUL_SKILL_UP, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_SOUL_SKILL_UP_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_SOUL_QUALITY, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_SOUL_QUALITY_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_EQUIP_QUALITY, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_EQUIP_QUALITY_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_EQUIP_STRENGTH, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_EQUIP_STRENGTH_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_GET_STRENGTH_MATERIAL, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_GET_STRENGTH_MATERIAL_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ARENA_ATK_NUM, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ARENA_ATK_NUM_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ARENA_WIN_NUM, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ARENA_WIN_NUM_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ARENA_TOP_RANK, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_ARENA_TOP_RANK_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_TOWER_WIN, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_TOWER_WIN_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_EXPEDITION, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_EXPEDITION_REWARD, OnResponseCarnivalReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_FORCES_WAR_WIN, OnResponseCarnival);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_FORCES_WAR_WIN_REWARD, OnResponseCarnivalReward);
            // The final carnival stage alone has its own info and reward handlers instead of the
            // shared pair.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_FINAL, OnResponseCarnivalFinal);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_CARNIVAL_FINAL_REWARD, OnResponseCarnivalFinalReward);
            #endregion

            //联盟系统
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RESET_UNION_EMBLEM, OnResponseResetUnionEmblem);

            // Guild management: creation, info, lists, applications, messages, search, members,
            // invitations, job changes, name, notice and join-rule edits, dismissal, apply
            // handling, donation, random lists and leaving.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_CREATE, OnResponseCreateGuild);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_INFO, OnGetGuildInfo);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_LIST, OnGetGuildList);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_APPLY, OnResponseApply);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_MESSAGE, OnGetMessageList);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_SEARCH, OnResponseSearchGuild);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_MEMBER_LIST, OnGetMemberList);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_INVITE, OnResponseInvite);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_OPERATE_MEMBER_JOB, OnResponseOperateMemberJob);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_CHANGE_NAME, OnResponseChangeGuildName);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_CHANGE_NOTICE, OnResponseChangeGuildNotice);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_CHANGE_JOIN_RULE, OnResponseChangeJoinRule);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_DISMISS, OnResponseDismissGuild);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_HANDLE_APPLY, OnResponseHandApply);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_MEMBER_DONATE, OnResponseMemberDonate);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_RANDOM_LIST, OnGetRandomGuildList);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_EXIT,OnResponseExitGuild);
            
            // Guild resource defence: fetch the defending souls, add or remove one, and claim the
            // defence reward.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_GET_DEF_SOULS, OnResponseGetResDefMain);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_ADD_DEF_SOUL, OnResponseAddResDef);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_REMOVE_DEF_SOUL, OnResponseRemoveResDef);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_GET_DEF_REWARD, OnResponseGetResDefReward);

            // Guild resource war, from its main view through readying, roles joining and leaving,
            // attack soul setup and the war start. During the fight the server pushes soul
            // actions, crystal counts, soul positions, bullet creation and hits, and the finish.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_GET_RESWAR_MAIN, OnResponseGetResWarMain);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_READY_BATTLE, OnResponseReadyBattle);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_SHOW_READY_BATTLE, OnResponseJoinBattle);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_ON_ROLE_JOIN, OnResponseHasRoleJoin);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_ON_ROLE_LEAVE, OnResponseHasRoleLeave);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_SET_ATTACK_SOULS, OnResponseSetAttackSouls);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_START_READY_WAR, OnResponseReadyStartWar);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_WAR_READY, OnResponseWarReady);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_START_WAR, OnResponseWarStart);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_WAR_SOUL_ACTION, OnResponseSoulActivity);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_WAR_CRYSTAL_NUM, OnResponseCrystalNum);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_WAR_SET_SOUL_IN_POS, OnResponsePushWarPos);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_WAR_FINISH, OnResponsePushWarFinish);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_WAR_BULLET_CREATE, OnResponsePushBulletCreate);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GUILD_WAR_BULLET_HIT, OnResponsePushBulletHit);
            
            // Soul battle state and the expedition start, complete and cancel replies.
            GameMain.Instance.evt.AddListener(Opcodes.Response_ChangeSoulBattleState, OnChangeSoulBattleState);
            GameMain.Instance.evt.AddListener(Opcodes.Response_StartExpedition, OnResponseStartExpedition);
            GameMain.Instance.evt.AddListener(Opcodes.Response_CompleteExpedition, OnResponseCompleteExpedition);
            GameMain.Instance.evt.AddListener(Opcodes.Response_CancelExpedition, OnResponseCancleExpedition);

            // Forces war: military count added or bought, the main view, the attack target, the
            // attack, the battle finish and the score ranking.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ADD_MILITARY_NUM, OnAddMilitaryNumResponse);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_FORCES_WAR_MAIN, OnGetForcesWarMainResponse);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_FORCES_WAR_ATTACK_TARGET, OnForcesWarAttackTargetResponse);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FORCES_WAR_ATTACK, OnForcesWarAttackResponse);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FORCES_WAR_BATTLE_FINISH, OnForcesWarBattleFinishResponse);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FORCES_WAR_SCORE_RANK, OnForcesWarScoreRankMessage);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_Buy_MILITARY_NUM, OnBuyMilitaryResponse);

            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_BUYENERGY, buyEnergyResult);

            // Mail list, reading, reward collection and removal of mails without rewards.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETMAILLIST, OnResponseGetMailList);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_READMAIL, OnResponseReadMail);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RECMAILREWARD, OnResponseRecMailReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REMOVENOREWARDMAIL, OnResponseRemoveNoRewardMail);
            //礼包协议
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ONLINE_GIFT, OnResponseOnlineGift);
            #region 福利活动
            // Welfare activities: the state of all of them, plus level rewards and seven-land
            // rewards, each with a fetch reply and a claim reply.
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_FULI_ACTIVITY_STATE, onResponseGetFuLiActState);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETLEVELREWARD, onResponseGetLevelReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_LEVELREWARD, onResponseLevelReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETSEVENLANDREWARD, onResponseGetSevenLandReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SEVENLANDREWARD, onResponseSevenLandReward);
            #endregion

            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ONEKEYDRESS, OnResponseOneKeyEquip);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ONEKEYSTRENTH, OnResponseOneKeyStrength);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ONEKEYREMOVE, OnResponseOneKeyRemoveEquip);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UPSOULLV, OnResponseUpSoulLV);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REFACTOR, OnResponseRefactor);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CHATCACHE, OnResponseChatCaChe);

            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_FIST_OPEN_STATE, OnResponseGetFistOpenState);
            //竞技场
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_ECTYPE_ENEMY, OnResponseGetEctypeEnemy);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_ARENA_ENEMY, OnResponseGetArenaEnemy);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_EVENT_ENEMY, OnResponseGetEventEnemy);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_TOWER_ENEMY, OnResponseGetTowerEnemy);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_MILITARY_ENEMY, OnResponseGetMilitaryEnemy);

            GameMain.Instance.evt.AddListener(Opcodes.Response_GetEventMain, OnResponseGetEventMain);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_OPEN_BOX, OnResponseOpenBox);
            GameMain.Instance.evt.AddListener(Opcodes.Response_BuyEventDoubleDropNum, OnResponseBuyEventAtkNum);

            GameMain.Instance.evt.AddListener(Opcodes.Response_RecChapterStarReward, OnResponseRecChapterStarReward);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_LOGIN_REWARD_INFO, OnResponseGetLoginRewardInfo);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RECEIVE_LOGIN_REWARD, OnResponseReceiveLoginReward);

            // Bare opcode 153 is the iOS recharge reply, well apart from the other bare numbers in
            // this method.
            GameMain.Instance.evt.AddListener(153, OnResponseIOSRechar);

            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_EXCHANGECODESTATE, OnResponseExchangeCodeState);

            //评价有礼
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_COMMENT, OnResponseComment_Gift);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_COMMENT_GIFT, OnResponseGetComment_Gift);

            #region 单笔充值
            GameMain.Instance.evt.AddListener(2365, OnResponseGetActSingleRecharge);
            GameMain.Instance.evt.AddListener(2379, OnResponseGetActSingleRechargeDiamond);
            GameMain.Instance.evt.AddListener(2366, OnResponseGetActSingleRechargeReward);
            GameMain.Instance.evt.AddListener(2380, OnResponseGetActSingleRechargeRewardDiamond);
            #endregion

            #region 连续充值礼包
            GameMain.Instance.evt.AddListener(2368, OnResponseGetActContinuousRecharge);
            GameMain.Instance.evt.AddListener(2369, OnResponseGetActContinuousRechargeReward);
            #endregion
            #region 竞技宝分享有礼
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_ACT_ARENA, OnResponseGetActArena);
            #endregion

            #region 组合兑换活动
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_EXCLUSIVE_EXCHANGE, OnResponseGetExclusiveExchange);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_EXCLUSIVE_EXCHANGE_ITEM, OnResponseExclusiveExchangeItem);
            #endregion
            #region 倒体返利活动
            GameMain.Instance.evt.AddListener(2373, OnResponseGetActRechargeRank);
            //充值高达活动
            GameMain.Instance.evt.AddListener(2374, OnResponseGetActRechargeGiveGaoDa);
            //累计充值送好礼
            GameMain.Instance.evt.AddListener(2375, OnResponseGetActRechargeCumulativeServer);
            #endregion
            // Registered last. Its handler expects the event argument to be a boxed int error
            // code, not a byte array.
            GameMain.Instance.evt.AddListener(Opcodes.SocketMsgError, OnResponseSocketMsgError);
        }
        /// <summary>
        /// A refused request (an error code in the reply's header) shows the code's text.
        /// </summary>
        private void OnResponseSocketMsgError(object param)
        {
            // The (int) cast unboxes the argument, so it has to be a boxed int; any other argument
            // type throws InvalidCastException before a tip is made.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)param));
        }
        private void OnResponseExchangeCodeState(object param)
        {
            byte[] buff = (byte[])param;
            // The whole received buffer is read as a single message of the type named in the next
            // call; every byte-array handler here follows the same pattern.
            Stream stream = new MemoryStream(buff);

            com.torlebex.xxjn.proto.ExchangeCodeState res = Serializer.Deserialize<ExchangeCodeState>(stream);
            // roleModel and roleInfo both get this same result object, so a later reply of this
            // opcode replaces it in both places.
            Singleton<DataPool>.Instance.roleModel.exchangeCodeState = res;
            Singleton<DataPool>.Instance.roleInfo.exchange_code_is_open = res;
        }
        private void OnResponseBindingFBORGoogleResult(object param)
        {
            // Shows tip 2206 whenever a binding reply arrives. The payload is not read, so the tip
            // is the same whatever the server sent.
            GameTools.CreateTip(2206);
        }
        
        /// <summary>
        /// Decides how the morra game is reached. If the server reports it open server-wide, the
        /// panel opens at once. Otherwise the reply's interval string gives today's opening times:
        /// they are parsed, sorted and stored in CurMorraManager, and the next time is shown to the
        /// player as a tip.
        /// </summary>
        public void OnResponseGetFistOpenState(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);

            GetFistOpenStateResponse res = Serializer.Deserialize<GetFistOpenStateResponse>(stream);

            // When open is true no times are parsed and CurMorraManager is not updated; only the
            // panel opens.
            if (res.open == true)
            {
                //全服开启
                GameTools.OpenPanelIDManage(PANEL_ID.MORRAPANEL, null);

            }else
            {
                //非全服开启
                string[] strTimes = res.interval.Split(new char[] { '[',']',',',' '}, StringSplitOptions.RemoveEmptyEntries);
                // The split removes brackets, commas and spaces, leaving a flat list of numbers
                // read three at a time. For example "[[12,0,0],[20,30,0]]" yields 12, 0, 0, 20,
                // 30, 0, which gives two times.
                List<DateTime> dateTimeList = new List<DateTime>();
                // Each parsed time takes its date from the server clock, not the device clock, so
                // every comparison below is made within the server's current day.
                DateTime serDateTime = GameTools.GetDateTimeFromServerTime();
                //填充时间
                for(int i = 0; i < strTimes.Length; i+=3)
                {
                    // year, minute and second take the first, second and third number of each
                    // triple, and the DateTime below uses them as hour, minute and second. A token
                    // count that is not a multiple of three makes i + 1 or i + 2 run past the
                    // array and throw. A non-numeric token makes int.Parse throw, and an hour
                    // above 23 makes DateTime throw. All of these happen before the empty check.
                    int year = int.Parse(strTimes[i]);
                    int minute = int.Parse(strTimes[i + 1]);
                    int second = int.Parse(strTimes[i + 2]);

                    dateTimeList.Add(new DateTime(serDateTime.Year, serDateTime.Month, serDateTime.Day, year, minute, second));
                }
                // Reached only when the interval holds no numbers at all. It logs and returns
                // before CurMorraManager is set, so any earlier times stay stored and no tip is
                // shown.
                if (dateTimeList.Count <= 0)
                {
                    JNDebugger.Debugger.LogError("-- silent -- 猜拳开启时间 不存在 -- 可能格式不对");
                    return;
                }
                // Ascending order is required by both the past-the-last-time check and the forward
                // scan below.
                dateTimeList.Sort(CompareDateTime);
                Singleton<CurMorraManager>.Instance.morraDateTime = dateTimeList;

                // Stays empty if no time qualifies; the tip is then built with an empty string in
                // place of the time.
                string strTime = string.Empty;
                //超过最后一个时间选择
                if (serDateTime > dateTimeList[dateTimeList.Count - 1])
                {
                    // Once the server time is past the latest time, the earliest time of the day
                    // is shown.
                    strTime = FormatDateTimeHMS(dateTimeList[0].Hour, dateTimeList[0].Minute, dateTimeList[0].Second);
                }else
                {
                    //不会超过
                    for(int i = 0;i < dateTimeList.Count; i += 2)
                    {
                        // The scan checks only the even positions 0, 2, 4 and so on of the sorted
                        // list, and takes the first one still ahead of the server time. With
                        // 12:00, 13:30, 20:00 and 21:00 and a server time of 13:00, index 0 is
                        // past and index 2 is ahead, so the tip shows 20:00:00.
                        if(serDateTime < dateTimeList[i])
                        {
                            strTime = FormatDateTimeHMS(dateTimeList[i].Hour, dateTimeList[i].Minute, dateTimeList[i].Second);
                            break;
                        }
                    }
                }
                //提示
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)EtShow.Morra_Time, new string[] { strTime }),0, false);
            }
        }
        /// <summary>
        /// Comparison for List.Sort: 1 when the left time is later, 0 when the two are equal, -1
        /// when it is earlier. The result is ascending order.
        /// </summary>
        private int CompareDateTime(DateTime dL,DateTime dR)
        {
            if(dL > dR)
            {
                return 1;
            }else if(dL == dR)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// GetArrStringToString receives hour, ":", minute, ":", second, each number first passed
        /// through FormatTimeNum. For 9, 5, 30 it gets "09", ":", "05", ":", "30".
        /// </summary>
        private string FormatDateTimeHMS(int hour,int minute,int second)
        {
            return GameTools.GetArrStringToString(new string[] {
                    FormatTimeNum(hour),":",
                    FormatTimeNum(minute),":",
                    FormatTimeNum(second)
            });
        }
        /// <summary>
        /// Pads one-digit values: 0 to 9 get a leading "0" (7 becomes "0" and "7"). 10 and above,
        /// and negatives, are passed as ToString alone, so -3 stays "-3".
        /// </summary>
        private string FormatTimeNum(int time)
        {
            string result = string.Empty;
            if(0 <= time && time < 10)
            {
                result = GameTools.GetArrStringToString(new string[] { "0", time.ToString() });
            }else
            {
                result = GameTools.GetArrStringToString(new string[] { time.ToString() });
            }
            return result;
        }
        /// <summary>
        /// The panels lookup needs WEALPANEL_QianDao in the current scene. The as cast gives null
        /// when that entry is not a QianDaoPanel, and OnSignIn is then called on null.
        /// </summary>
        public void OnResposeSignIn(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);

            SignInResponse res = Serializer.Deserialize<SignInResponse>(stream);
            // The sign-in panel, the only sender of 130, shows what the chosen day gave.
            (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.WEALPANEL_QianDao] as QianDaoPanel).OnSignIn();
        }
        /// <summary>
        /// Only the order id is used: it is reported to TalkingDataManager, and no client state is
        /// changed here.
        /// </summary>
        public void OnResposeRechargeSuccess(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);
            NotifyRechargeSuccess res = Serializer.Deserialize<NotifyRechargeSuccess>(stream);
            TalkingDataManager.OnChargeSuccess(res.order_id);
        }
        /// <summary>
        /// Gathers the level-up gifts into one CommonReward and stores it in
        /// DataPool.roleLevelUpReward. This happens only when the reply holds diamonds above zero,
        /// items or ship equipment. A reply with none of these leaves any reward stored earlier in
        /// place.
        /// </summary>
        public void OnResposeRoleLevelUpReward(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);
            NotifyRoleLevelUp res = Serializer.Deserialize<NotifyRoleLevelUp>(stream);
            bool isHasReward = false;
            CommonReward rewards = new CommonReward();
            if (res.diamond > 0)
            {
                rewards.diamond = res.diamond;
                isHasReward = true;
            }
            if (res.item.Count > 0)
            {
                // item and item_num are parallel lists: each id takes its count from the same
                // index. item_num therefore has to be at least as long as item, or the lookup
                // throws. A negative count is stored as 0.
                for (int i = 0; i < res.item.Count; ++i)
                {
                    rewards.item.Add(
                        new ItemDrop()
                        {
                            type = (int)CommonReward.Drop_Type.Drop_Item,
                            itemId = res.item[i],
                            num = res.item_num[i] >= 0 ? res.item_num[i] : 0
                        }
                    );
                }
                isHasReward = true;
            }
            if (res.ship_equip.Count > 0)
            {
                // Ship equipment goes into the same item list, after the items, tagged Drop_Equip
                // instead of Drop_Item. ship_equip_num follows the same parallel-list and clamping
                // rule.
                for (int i = 0; i < res.ship_equip.Count; ++i)
                {
                    rewards.item.Add(
                        new ItemDrop()
                        {
                            type = (int)CommonReward.Drop_Type.Drop_Equip,
                            itemId = res.ship_equip[i],
                            num = res.ship_equip_num[i] >= 0 ? res.ship_equip_num[i] : 0
                        }
                    );
                }
                isHasReward = true;
            }
            if (isHasReward)
            {
                Singleton<DataPool>.Instance.roleLevelUpReward = rewards;
            }
        }
        /// <summary>
        /// Passes the sign reply to the active platform. The platform has to be a UCPlatform, since
        /// the as cast otherwise gives null.
        /// </summary>
        public void OnResposeGetUCSign(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);
            com.torlebex.xxjn.proto.GetUcSignResponse res = Serializer.Deserialize<com.torlebex.xxjn.proto.GetUcSignResponse>(stream);
            (PlatformManager.platform as UCPlatform).OnGetUCSignHander(res);
        }
        /// <summary>
        /// The reply only acts as a signal; its payload is not read. Three seconds later each of
        /// the daily recharge gift, grow-up fund and luck gift panels sends a state request, but
        /// only if it is visible. A GetVIPFirstPacket is sent in every case.
        /// </summary>
        public void OnResposeGetQQRechage(object arg)
        {

            // hr is passed to vp_Timer.In along with the callback, so the callback can cancel its
            // own handle after it has run.
            vp_Timer.Handle hr = new vp_Timer.Handle();
            vp_Timer.In(3f, delegate {
                // Each panels lookup in this callback needs that panel's entry to exist in the
                // scene that is current when the timer fires, which may differ from the one
                // current when the reply arrived.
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
                GetVIPFirstPacket get_vipfirst_packet = new GetVIPFirstPacket();
                GameMain.Instance.Send(get_vipfirst_packet);
                if (hr.Active)
                {
                    hr.Cancel();
                }
            }, hr);
        }
        /// <summary>
        /// Same pattern as the UC sign reply: the active platform has to be a VivoPlatform.
        /// </summary>
        public void OnResposeGetVIVOSign(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);
            GetVivoSignResponse res = Serializer.Deserialize<GetVivoSignResponse>(stream);
            (PlatformManager.platform as VivoPlatform).OnGetVIVOSignHander(res);
        }
        /// <summary>
        /// The order reply goes to the active platform, which has to be a JinliPlatform for the
        /// cast to succeed.
        /// </summary>
        public void OnResposeGetAmCreateOrder(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);
            AmCreateOrderResponse res = Serializer.Deserialize<AmCreateOrderResponse>(stream);
            (PlatformManager.platform as JinliPlatform).OnAmCreateOrderHander(res);
        }
        /// <summary>
        /// The recharge entry reply goes to the active platform, which has to be a
        /// ManHuaRenPlatform for the cast to succeed.
        /// </summary>
        public void OnResposeMHRRechargeEntry(object arg)
        {
            byte[] buff = (byte[])arg;
            Stream stream = new MemoryStream(buff);

            MHRRechargeEntryResponse res = Serializer.Deserialize<MHRRechargeEntryResponse>(stream);
            (PlatformManager.platform as ManHuaRenPlatform).OnResposeMHRRechargeEntry(res);
        }
    }
}
