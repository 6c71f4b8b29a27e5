/*
 * Holds the logged-in role's values, most as plain public fields. For experience, level, VIP
 * level, energy and the sign-in values, the setter stores the new value and then invokes a
 * Callback so that listeners can refresh. Update() fires updateSignal on demand. The class also
 * sums VIP experience from the static VIP config. SetOnLineReward starts the online-gift timer in
 * OnlineGiftModel and broadcasts a state-change message.
 */
using System;
using System.Linq;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using JNDebugger;

public class RoleModel : Singleton<RoleModel>
{
	public int avatarId = 4;
    private int _vipLv = -1;
    /// <summary>
    /// Invoked with this model after every vipLv assignment, even when the value does not change.
    /// </summary>
    public Callback<RoleModel> vipLevelChangeSignal;
    public int gold = 6;

    public int diamond = 7;

    public int elem = 9;

    public int jade = 10;

    public int vipExp = 11;

	public int goldBuyNum = 12;//购买金币次数

	public int energyBuyNum = 13;//购买体力的次数

	/// <summary>
	/// 月卡剩余天数
	/// </summary>
	public int monthCardDays = 16;

	/// <summary>
	/// 月卡奖励领取状态
	/// </summary>
	public int monthCardRec = 17;

	/// <summary>
	/// 月卡id 用于检查月卡更新
	/// </summary>
	public int monthCardId = 18;

	public int headframe = 19;
    /// <summary>
    /// 角色的R的uid,用于bug反馈系统
    /// </summary>
    public string token;
    public string r2Uid;
	/// <summary>
	/// 竞技场积分
	/// </summary>
	public int arenaScore = 21;

	/// <summary>
	/// 已领取的签到天数,如果有小数点+0.5 表示,今天未签 otherwise +0.0;  领了之后要更新该属性
	/// </summary>
	private int _signInDays = 22;

    public bool bindFacebook;
    public string unameDebugServer;

	public int fashion = 24;

	public int gundamMetal = 27; //-- 高达金属

	/// <summary>
	/// 军团Id登陆时候，跟军团交互更新
	/// </summary>
	public long union_id = 28;

	/// <summary>
	/// 累计捐献次数
	/// </summary>
	public int union_donate = 29;

	/// <summary>
	/// 上次捐献时间(>=0) &lt; 0 表示那一天未捐献
	/// </summary>
	public int union_last_gold_donate_time = 30;

	/// <summary>
	/// 上次钻石捐献时间(>=0) &lt; 0 表示那一天未捐献
	/// </summary>
	public int union_last_diamond_donate_time = 31;

	/// <summary>
	/// 军团职位
	/// </summary>
	public int union_job = 32;

	/// <summary>
	/// vip军团战斗翻倍到期时间
	/// </summary>
	public int union_money = 33;

	public string union_name = string.Empty;

	/// <summary>
	/// 战力
	/// </summary>
	public int battle_power = 35;
	public int arenaTitle = -1;

	#region 钻头道具

	/// <summary>
	/// 单抽钻头道具的数量
	/// </summary>
	public int manuSingleNum = 38;

	/// <summary>
	/// 10连抽钻头道具的数量
	/// </summary>
	public int manuTenNum = 39;

	#endregion

	/// <summary>
	/// 使用补签卡的天数
	/// </summary>
	public int _signInBuDays = 40;

	/// <summary>
	/// 今日剩余补签
	/// </summary>
	public int signInTodayBuDaysYet = 49;

	/// <summary>
	/// 资金
	/// </summary>
	public int fist_money = 41;

	/// <summary>
	/// 预期资金最大值
	/// </summary>
	public int fist_money_max = 42;

	/// <summary>
	/// 下次领取 在线礼包 需要登录的天数
	/// </summary>
	public int login_reward_next_receive_need_day = 43;

	/// <summary>
	/// 登录礼包领取id
	/// </summary>
	public int login_reward_can_receive_id = 44;

	/// <summary>
	/// 一共可以改名的次数
	/// </summary>
	public int change_names = 46;

	/// <summary>
	/// 双倍掉落战役次数
	/// </summary>
	public int event_double_drop_num = 50;

	/// <summary>
	/// 双倍掉落战役购买次数
	/// </summary>
	public int event_double_drop_today_buy_num = 51;

	/// <summary>
	/// 1-月卡
	/// </summary>
	public int is_active = 52;

	public RoleModel ()
	{
	}

    int _ex, _level;
    public Callback<int, int> exChangeSignal;
    public Callback<int, int> levelChangeSignal;
    public Callback<int, int> levelReallyChangeSignal;

    /// <summary>
    /// exChangeSignal receives the old and new values on every assignment, including one that
    /// repeats the current value.
    /// </summary>
    public int ex
    {
        get
        {
            return _ex;
        }
        set
        {
            var old = _ex;
            _ex = value;
            if (null != exChangeSignal)
            {
                exChangeSignal(old, _ex);
            }
        }
    }

    public int level
    {
        get
        {
            return _level;
        }
        // levelChangeSignal fires on every assignment, but levelReallyChangeSignal fires only on a
        // real change. Setting 5 over 5 fires only the first; setting 5 over 4 fires both.
        set
        {
            var old = _level;
            _level = value;
            if (null != levelChangeSignal)
            {
                levelChangeSignal(old, _level);
            }
            if (_level != old)
            {
                if (null != levelReallyChangeSignal)
                {
                    levelReallyChangeSignal(old, _level);
                }
            }
        }
    }
    public System.Collections.Generic.List<ArenaUnit> tower;

    #region VIP
    public int vipLv
    {
        get
        {
            return _vipLv;
        }
        set
        {
            _vipLv = value;
            if (null != vipLevelChangeSignal)
            {
                vipLevelChangeSignal(this);
            }
        }
    }
    #endregion

    public int energy
    {
        get
        {
            return _energy;
        }
        set
        {
            // oldEnergy is updated before the callback runs, so after any set it holds the
            // previous value, the same as the callback's first argument.
            oldEnergy = _energy;
            _energy = value;

            if (energyChangeSignal != null)
            {
                energyChangeSignal(oldEnergy, _energy);
            }
        }
    }

    public int oldEnergy;//老的值

    int _energy;
    public Callback<int, int> energyChangeSignal;
    public string nickname;

	#region 签到

    public Callback<RoleModel> signInDaysChangeSignal;

    public int signInDays
    {
        get
        {
            return _signInDays;
        }
        set
        {
            _signInDays = value;
            if (signInDaysChangeSignal != null)
            {
                signInDaysChangeSignal(this);
            }
        }
    }

    /// <summary>
    /// Reads signInDays through the data pool's roleModel rather than this instance. It converts
    /// the value to text and reports whether splitting on '.' gives exactly two parts.
    /// </summary>
    public bool hasPoint()
    {
        string[] retStr = GameMain.Instance.dataPool.roleModel.signInDays.ToString().Split(".".ToCharArray());
        return retStr.Length == 2;
    }
    /// <summary>
    /// 手机显示的签到天数
    /// </summary>
    public int SignDay
    {
        get
        {
            // When hasPoint reports a fractional part, one is added for display: 5 stored days
            // show as 6. Otherwise the stored value is returned unchanged.
            if (hasPoint())
            {
                return signInDays + 1;
            }
            return signInDays;
        }
    }
    #region 签到操作

    /// <summary>
    /// This field is public, so assigning it directly skips signInedChangeSignal. Assign signIned
    /// when listeners must hear about the change.
    /// </summary>
    public bool _signIned;
    public Callback<RoleModel> signInedChangeSignal;
    public Callback<RoleModel> signInBuDaysChangeSignal;

    public bool signIned
    {
        get
        {
            return _signIned;
        }
        set
        {
            _signIned = value;
            if (signInedChangeSignal != null)
            {
                signInedChangeSignal(this);
            }
        }
    }

    public int signInBuDays
    {
        get
        {
            return _signInBuDays;
        }
        set
        {
            _signInBuDays = value;
            if (signInBuDaysChangeSignal != null)
            {
                signInBuDaysChangeSignal(this);
            }
        }
    }
    #endregion
    #endregion

    public com.torlebex.xxjn.proto.ExchangeCodeState exchangeCodeState;


    public bool is_facebook_gift;

    public bool is_comment;

    #region 用于控制player刷新的属性
    public Callback<RoleModel> updateSignal;

    /// <summary>
    /// Fires updateSignal with this model. Nothing happens when no listener is attached.
    /// </summary>
    public void Update()
    {
        if (null != updateSignal)
        {
            updateSignal(this);
        }
    }
    #endregion

    /// <summary>
    /// 获得现在的vip经验
    /// </summary>
    /// <returns></returns>
    public int getCurTotoalExp()
    {
        // Adds the experience for every VIP level below vipLv to the progress held in vipExp.
        // Example: config rows id 1 with exp 100 and id 2 with exp 200, vipLv 3 and vipExp 50 give
        // 100 + 200 + 50 = 350.
        int allexp = getVipTotalExp(vipLv);
        return allexp + vipExp;
    }
	
	#region vip
	/// <summary>
	/// 当前小于当前等级的经验总值
	/// </summary>
	public int getVipTotalExp(int vip) {
		// A vip of 0 returns 0 straight away. Otherwise the method sums exp over config rows whose
		// id is below vip. Sorting by id does not change the sum, and a vip below every id also
		// yields 0.
		if (vip ==0 )
			return 0;
		int sum = 0;
		var list = Singleton<StaticDataPool>.Instance.configVipPool._datapool.OrderBy (t => t.id).ToList ();
		foreach (var t in list) {
			if (t.id < vip) {
				sum += t.exp;
			}		
		}
		return sum;
	}
	#endregion

	public int onlineId;//在线礼包,在线礼包用到
	public float onlineLeftSecs;//在线礼包

	/// <summary>
	/// 设置在线礼包数据，开始计时
	/// </summary>
	/// <param name="onlineId">在线礼包领取Id，需要用在领取在线礼包的时候</param>
	/// <param name="onlineLeftSecs">在线礼包剩余时间，从开始到领取的时候，减去时间段</param>
	public void SetOnLineReward(int onlineId,int onlineLeftSecs)
	{
		// The int seconds are stored in a float field. RealTime.time marks the local start.
		this.onlineId = onlineId;		//currentOnlineKey
		this.onlineLeftSecs = onlineLeftSecs;
		
		Singleton<OnlineGiftModel>.Instance.firstLandStartTime = RealTime.time;		//开始计时
		// The end time is the server time plus the remaining seconds plus one. For example, server
		// time 1000 with 60 seconds left gives 1061.
		Singleton<OnlineGiftModel>.Instance.endLandTimeSingle = GameTools.GetServerTimeToCliend () + onlineLeftSecs + 1;

		Debugger.Log("roleModel.onlineId "+this.onlineId+" roleModel.onlineLeftSecs "+this.onlineLeftSecs);

        // Broadcast last, so listeners that show the icon read the id and seconds already stored
        // above.
        Messenger.Broadcast(NotiConst.gameModel_onlinereward_statechange_signal);//显示在线图标
	}
}
