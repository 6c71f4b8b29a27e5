/*
 * Runs the client side of a timed war event. It keeps the shared WarMainData and the selected
 * opponent, works out the event state from the server start and end times, and pushes derived
 * values into the war panels. UpDateMilitaryMainPanel is the central refresh: it classifies the
 * time window and calls SetMilitaryState, then fills the main panel's strings, recomputes both
 * countdowns and redraws the open panels. OpenSelectPKHeroPanel repeats the cooldown step before
 * it passes battle roles to the hero selection panel. ChangeOpenMilitaryPanel closes the
 * previously tracked panel before it opens the next one.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyraNia.Resource;
using JNDebugger;
using System;

public class MilitaryManager : Singleton<MilitaryManager>
{

	/// <summary>
	/// UpDateMilitaryMainPanel sets this from the result of GameTools.IsInTimeDate: 0 gives OPEN, 1
	/// gives CLOSE and -1 gives EXPECT. Any other result gives MILITARYSTATENULL.
	/// </summary>
	public enum EnumMilitaryState{
		MILITARYSTATENULL = 0,// 状态 0 0 初始化状态
		EXPECT,// 状态 1 0 自己没有开始
		CLOSE,// 状态 2 0  闭幕
		OPEN,// 状态 3   打开
	};
	
	/// <summary>
	/// Numbering starts at 1, so THREE takes the value 2 implicitly, which matches the 1 and 2
	/// described for ForcesWarAttack.attack_type.
	/// </summary>
	public enum ATTACKTYPE{
		ONE = 1,// 攻击类型，1表示单挑，2表示群殴
		THREE,
	};
	
	public enum EnumMilitaryGroup{
		GROUPNULL= 0,
		RED,
		BLUE,
	};
	
	public class MilitaryMessage{
		public int			time;// 提示时间
		public int			id;// 战报类型
		public string		content;// 内容
	};
	
	public class WarMainData{
		public int 			start_time;// 活动开始时间
		public int			end_time;// 活动结束时间
		public int 			military_num;// 剩余军粮
		public int			last_military_time;// 上次挑战时间
		public int 			combo_win;// 连胜场数
		public int 			score;// 积分
		public int 			score_rank;// 积分排行
		public int 			next_rank_score;// 超过一名，需要再加多少个积分
		public int 			double_second;// 单挑剩余时间
		public int 			group_rank;
		public int 			group_num;
		public EnumMilitaryGroup 		team;// 阵营
		public int 			team_1_score;
		public int 			team_2_score;
		public int 			militaryDay;//保存活动在服务器上是星期几
		/// <summary>
		/// Recomputed on each refresh from last_military_time plus the configured cooldown, and set
		/// to 0 when no challenge time is recorded.
		/// </summary>
		public int 			nMilitaryCountDownTime;// 倒计时器上次军粮换算过来的时间
		public int 			nAwardTimeCountDownTime;// 活动倒计时活动结束时间和当前时间的差值

		public List<ShipDat> 		team_1_ships = new List<ShipDat>();
		public List<ShipDat> 		team_2_ships = new List<ShipDat>();
		public Queue<MilitaryMessage> militaryMessage = new Queue<MilitaryMessage>();
		public List<RankRole> 		rank_lst = new List<RankRole>();

		public string strPlayerPrefsKeylastTimeMilitaryPlayMsg = "PlayerPrefs_key_LastTime_Military_Play_Msg";
	};

	
	public class RankRole{
		public long			role_id;
		public int 			score;
	};

	public class ShipDat{
		public long 	id;// 角色id
		public int  	count;// 拥有的门客数量
		public int 		ship_id;// 头像
		public EnumMilitaryGroup 	team_id;// 队伍id:0表示中立,1:红队2,蓝队
		public int 		last_hit_time;// 最近击败，如果当前时间大于hit_time而且小于hit_time+60，则说明该门客此刻不能被攻击了
		public bool		bOpposite = true;// 默认真，判断玩家下标状态
	};

	public class ForcesWarAttack{
		public int 			attack_type;// 攻击类型，1表示单挑，2表示群殴
		public long 		target_role_id;// 对方角色id，0表示中立
		public string 		matrix = string.Empty;// 阵型
		public long 		rsId;// 战报id
	};

	public const int MilitaryOne = 27404;
	public const int MilitaryThree = 27405;
	public static ATTACKTYPE Attacktype;
	PANEL_ID curPanelId;
	EnumMilitaryState myMilitaryState;
	public WarMainData mainData = new WarMainData();
	public ShipDat CurShipDat = new ShipDat();


	public com.torlebex.xxjn.proto.BattleRole EnemybattleRole;

	public EnumMilitaryState MilitaryState
	{
		set{myMilitaryState = value;}
		get{return myMilitaryState;}
	}

	public void ClearData()
	{
		EnemybattleRole = null;
	}

	/// <summary>
	/// Stores the caller's object by reference, so later changes made through either side,
	/// including ResetShipDat, act on the same instance.
	/// </summary>
	public void SetShipDat(ShipDat data)
	{
		CurShipDat = data;
	}

	/// <summary>
	/// Zeroes the fields in place rather than allocating a new ShipDat, and bOpposite keeps its
	/// current value.
	/// </summary>
	public void ResetShipDat()
	{
		CurShipDat.id = 0;
		CurShipDat.count = 0;
		CurShipDat.ship_id = 0;
		CurShipDat.team_id = EnumMilitaryGroup.GROUPNULL;
		CurShipDat.last_hit_time = 0;
	}
	//国战面板切换
	public void ChangeOpenMilitaryPanel (PANEL_ID id){
		// Asking for the panel that is already tracked does nothing, so it is neither closed nor
		// reopened.
		if (id != curPanelId) {
			if(curPanelId != PANEL_ID.PanelNull)
			{//关闭上一个Panel界面
				GameTools.ClosePanelID(curPanelId);
			}
			//打开需要跳转的界面
			GameTools.OpenPanelID (id);
			//记录该面板界面
			curPanelId = id;
		} 
	}

	//更新国战主界面
	public void UpDateMilitaryMainPanel()
	{
		PanelUnit mainPanel = GameTools.OpenPanelID(PANEL_ID.MilitaryMainPanel);
		if (mainPanel != null)
		{
			//重新定义主界面UI数据
			DateTime UTCtimeStart = GameTools.GetDateTimeFromNeedServerTime(mainData.start_time);
			DateTime UTCtimeEnd = GameTools.GetDateTimeFromNeedServerTime(mainData.end_time);
			DateTime localTime = GameTools.GetDateTimeFromServerTime();
			// For example, with a start of 20:00 and an end of 22:00, a server time of 21:00
			// yields 0 and the event is marked OPEN.
			int state = GameTools.IsInTimeDate(localTime, UTCtimeStart, UTCtimeEnd);
			switch (state)
			{
			case 0://活动开始
				MilitaryState = EnumMilitaryState.OPEN;
				break;
			case 1://活动关闭
				MilitaryState = EnumMilitaryState.CLOSE;
				break;
			case -1://活动预告
				MilitaryState = EnumMilitaryState.EXPECT;
				break;
			default:
				MilitaryState = EnumMilitaryState.MILITARYSTATENULL;
				break;
			}
			SetMilitaryState(MilitaryState);
			MilitaryMainPanel MmPanel = mainPanel.mRoot.GetComponent<MilitaryMainPanel>();
			// Only the hours are shown, so a window from 20:30 to 22:15 is still rendered as
			// "20:00-22:00".
			string[] str = {UTCtimeStart.Hour + ":00-" + UTCtimeEnd.Hour + ":00"};
			MmPanel.strActivityTime = GameTools.GetArrStringToString(str);

			int day = GameTools.GetDayofWeek(UTCtimeStart);
			if(day != -1){
				mainData.militaryDay = day;
				// The remaining-days text counts down from 7, so a day value of 5 produces "2"
				// followed by localized text 1020. When GetDayofWeek returns -1, militaryDay and
				// the day text keep their previous values.
				MmPanel.strDayFinish = GameTools.GetArrStringToString(new string[] {(7 - day) + GameTools.GetErrCodeText(1020)});
			}
			//获取挑战时间，小时分钟*60
			if (mainData.last_military_time > 0) 
			{
				CfgConstVo configConstPoolVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.MILITARY_COUNT_DOWN);
				DateTime UTCtimeMilitary = GameTools.GetDateTimeFromNeedServerTime(mainData.last_military_time);
				// The config value is in minutes, so a value of 10 places the end of the cooldown
				// 600 seconds after the last challenge.
				DateTime UTCPlus = UTCtimeMilitary.AddSeconds(configConstPoolVo.value * 60);
				mainData.nMilitaryCountDownTime = GameTools.GetDateTimeSpan(UTCPlus, localTime);
			}
			else
			{
				mainData.nMilitaryCountDownTime = 0;
			}
			
			if (mainData.end_time > 0) 
			{
				DateTime date1 = GameTools.GetDateTimeFromNeedServerTime(mainData.end_time);
				DateTime dateSever	= GameTools.GetDateTimeFromServerTime();
				mainData.nAwardTimeCountDownTime = GameTools.GetDateTimeSpan(date1, dateSever);
			}
			else
			{
				mainData.nAwardTimeCountDownTime = 0;
			}

			//如果选择门客界面是开启状态
			PanelUnit militarySelectPkHeroPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MilitarySelectPkHeroPanel];
			// The selection panel is refreshed only while its root is active, so its display picks
			// up the cooldown computed just above.
			if(militarySelectPkHeroPanel != null && militarySelectPkHeroPanel.mRoot != null &&militarySelectPkHeroPanel.mRoot.activeSelf)
			{
				militarySelectPkHeroPanel.mRoot.GetComponent<MilitarySelectPkHeroPanel>().ShowJunLingDate();
			}

			MmPanel.UpdateMainDate();
		}
	}

	//打开已切换选择国战门客界面
	public void OpenSelectPKHeroPanel(List<com.torlebex.xxjn.proto.BattleRole> listBattleRole)
	{
		PanelUnit pUnit = GameTools.OpenPanelID(PANEL_ID.MilitarySelectPkHeroPanel);
		if (pUnit != null)
		{
			//获取挑战时间，小时分钟*60
			if (mainData.last_military_time > 0) 
			{
				// Same cooldown formula as the main panel refresh, repeated here so that
				// ShowJunLingDate below reads a value computed when this panel opens.
				DateTime localTime = GameTools.GetDateTimeFromServerTime();
				CfgConstVo configConstPoolVo = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.MILITARY_COUNT_DOWN);
				DateTime UTCtimeMilitary = GameTools.GetDateTimeFromNeedServerTime(mainData.last_military_time);
				DateTime UTCPlus = UTCtimeMilitary.AddSeconds(configConstPoolVo.value * 60);
				mainData.nMilitaryCountDownTime = GameTools.GetDateTimeSpan(UTCPlus, localTime);
			}
			else
			{
				mainData.nMilitaryCountDownTime = 0;
			}

			pUnit.mRoot.GetComponent<MilitarySelectPkHeroPanel>().setShipData(listBattleRole);
			pUnit.mRoot.GetComponent<MilitarySelectPkHeroPanel>().ShowJunLingDate();
		}
	}

	//打开排行界面后更新列表数据
	public void OpenRankingListDate()
	{
		PanelUnit militaryMainPanelPUnit = GameTools.OpenPanelID(PANEL_ID.MilitaryMainPanel);
		if (militaryMainPanelPUnit != null)
		{
			militaryMainPanelPUnit.mRoot.GetComponent<MilitaryMainPanel>().ShowRankingListDate();
		}
	}

	//国战活动开始界面
	public void SetMilitaryState(EnumMilitaryState state)
	{
		// Opens the main panel itself, so this method works whether or not UpDateMilitaryMainPanel
		// already opened it.
		PanelUnit militaryMainPanelPUnit = GameTools.OpenPanelID(PANEL_ID.MilitaryMainPanel);
		if (militaryMainPanelPUnit != null)
		{
			switch (state)
			{
				
			case EnumMilitaryState.OPEN:
				
				break;
				
			case EnumMilitaryState.CLOSE:
				{
					MilitaryMainPanel MmPanel = militaryMainPanelPUnit.mRoot.GetComponent<MilitaryMainPanel>();
					MmPanel.ViewMilitaryClose();
				}
				break;
				
			case EnumMilitaryState.EXPECT:
				{
					MilitaryMainPanel MmPanel = militaryMainPanelPUnit.mRoot.GetComponent<MilitaryMainPanel>();
					MmPanel.ViewMilitaryWillOpen();
				}
				break;
				
			case EnumMilitaryState.MILITARYSTATENULL:
				// Reached when IsInTimeDate returned something other than 0, 1 or -1.
				Debugger.LogError("SetMilitaryState 活动时间判断出现错误");
				break;
				
			}  
		}
	}
}
