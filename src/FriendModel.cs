/*
 * Rate-limits friend actions with RealTime.time timestamps, where 0 means never used. The check
 * properties both test and, on success, record the current time, so reading them consumes the
 * allowance.
 */
using com.torlebex.xxjn.proto;


public class FriendModel : Singleton<FriendModel>
{
    // 添加过的标记位
    public bool isOneKeyPass = false;
    public bool isOneKeyApply = false;

    // 一键申请好友冷却时间
    private float lastOneKeyApplyTime = 0;
    // 一键申请好友CD冷却时间
    private float lastCDOneKeyApplyTime = 0;
    // 最后一次获取推荐好友的时间
    private float lastGetAddFriendListTime = 0;

    public float cdOneKeyApplyTime = 300;

    public FriendModel()
    {
    }
    
    public bool isCanOneKeyApply
    {
        get
        {
            bool isCan = false;
            // With a 300 cooldown and a last stamp at 100, a check at time 350 fails because only
            // 250 have passed; a check at 400 passes and stamps 400.
            if (lastOneKeyApplyTime == 0 || RealTime.time - lastOneKeyApplyTime >= cdOneKeyApplyTime)
            {
                isCan = true;
                lastOneKeyApplyTime = RealTime.time;
            }
            return isCan;
        }
    }
    public void setLastCDOneKeyApply()
    {
        if (lastCDOneKeyApplyTime == 0 || RealTime.time - lastCDOneKeyApplyTime >= cdOneKeyApplyTime)
        {
            lastCDOneKeyApplyTime = RealTime.time;
        }
    }

    public float cdLastOneKeyApplyTime
    {
        get
        {
            // Returns -1 when no cooldown is running, otherwise the seconds left. Stamped at 100
            // and read at 160, it returns 240.
            if (lastCDOneKeyApplyTime == 0 || RealTime.time - lastCDOneKeyApplyTime >= cdOneKeyApplyTime)
            {
                return -1;
            }
            return cdOneKeyApplyTime - (float)(RealTime.time - lastCDOneKeyApplyTime);
        }
    }

    public bool isCanGetAddFriendList
    {
        get
        {
            bool isCan = false;
            // Allows a recommended-friend fetch at most once every 3 seconds.
            if (lastGetAddFriendListTime == 0 || RealTime.time - lastGetAddFriendListTime >= 3f)
            {
                isCan = true;
                lastGetAddFriendListTime = RealTime.time;
            }
            return isCan;
        }
    }

    public void Init()
    {
        // Resets only these two timestamps; the CD timestamp and flags keep their values.
        lastOneKeyApplyTime = 0;
        lastGetAddFriendListTime = 0;
    }
}
