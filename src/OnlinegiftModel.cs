/*
 * Tracks an online gift countdown measured against RealTime.time. setLastCDStartTime starts the
 * countdown only when none is running, and cdLastCDStartTime reports the seconds left, or -1 once
 * it has expired or was never started.
 */
using JNDebugger;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class OnlineGiftModel:Singleton<OnlineGiftModel>
{
    public float cdTotalTime = 0;
    public float lastCDStartTime = 0;
	public float firstLandStartTime = 0;
	public int endLandTimeSingle = 0;
	public bool isReserLastCDStartTime = true;
    public OnlineGiftModel()
    {
        Init();
    }

    public void Init()
    {
		// firstLandStartTime and endLandTimeSingle are left unchanged.
		isReserLastCDStartTime = true;
        cdTotalTime = 0;
        lastCDStartTime = 0;
    }

    public void setLastCDStartTime()
    {
        // A start time of 0 means not started; a countdown that is still running is not restarted.
        if (lastCDStartTime == 0 || (RealTime.time - lastCDStartTime) >= cdTotalTime)
        {
            lastCDStartTime = RealTime.time;
        }
    }

    public void resetLastCdStartTimeEqualZero()
    {
        lastCDStartTime = 0;
    }
    
    public float cdLastCDStartTime
    {
        get
        {
            // Example: with cdTotalTime 60 started at time 100, this gives 30 at time 130 and -1
            // from time 160 on.
            if (lastCDStartTime == 0 || (RealTime.time - lastCDStartTime) >= cdTotalTime)
            {
                return -1;
            }
            else
            {
                return cdTotalTime - (RealTime.time - lastCDStartTime);
            }
           
        }
    }

}
