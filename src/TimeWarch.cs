/*
 * Counts down on a label. SetStartTime takes an absolute server timestamp, and SetIntervalTime
 * takes a duration in seconds. Both convert it to a local Time.time deadline. Update formats the
 * remaining seconds as hh:mm:ss, or as localized day/hour/minute text. At zero, it runs the
 * callback. With isReset, the callback runs every frame until the timer is stopped or restarted.
 * Otherwise it runs once, then the timer disables itself.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

using System;
using Object = UnityEngine.Object;

/// <summary>
/// 计时器
/// </summary>
public class TimeWarch:MonoBehaviour
{
	public UILabel txt_time;
	private float cd;
	private EndTimeCallBack callBack = null;
	private bool isStart = false;
	private bool needShowDay = false;
	private bool isResetData = false;

	private string leftAddString = string.Empty;
	private string rightAddString = string.Empty;
	/// <summary>
	/// 设置开始时间
	/// </summary>
	/// <param name="p_time">游戏时间, 秒</param>
	/// <param name="callBack">回调</param>
	public void SetStartTime(int p_time, EndTimeCallBack callBack=null, string lStr = "", string rStr = "",bool isShowSecond = false, bool isReset=false)
	{
        this.enabled = true;
		this.callBack = callBack;
		leftAddString = lStr;
		rightAddString = rStr;

		// Shifts the server timestamp to local time: p_time 1000, server time 940 and Time.time 50
		// give cd 110, which expires 60 seconds later.
		cd = p_time -Singleton<DataPool>.Instance.GetServerTime () + Time.time;

		isStart = true;

		// isShowSecond sets needShowDay, which selects the day-based text in Update.
		needShowDay = isShowSecond;

		isResetData = isReset;

	}
	
	/// <summary>
	/// 设置开始时间
	/// </summary>
	/// <param name="p_time">游戏时间差值, 秒</param>
	/// <param name="callBack">回调</param>
	public void SetIntervalTime(int p_time, EndTimeCallBack callBack=null,string lStr = "", string rStr = "",bool isShowSecond = false, bool isReset=false)
	{
		this.enabled = true;
		if(callBack != null){
            // A null callback keeps the previous one, unlike SetStartTime, which overwrites it.
            this.callBack = null;
			this.callBack = callBack;
		}
		
		leftAddString = lStr;
		rightAddString = rStr;

		cd = p_time + Time.time;

		isStart = true;

		needShowDay = isShowSecond;

		isResetData = isReset;

	}
	/// <summary>
	/// 停止
	/// </summary>
	public void stop()
	{
		isStart = false;
	}


	void Update()
	{
		if(!isStart)
			return;

		// The value is truncated to whole seconds: 3725 gives hour 1, min 2, sec 5, shown as
		// "01:02:05".
		int temp = (int)((cd) - Time.time);
		int sec = temp % 3600 % 60;
		int min = temp % 3600 / 60;	
		int hour = 0;
		int day = 0;

		if (needShowDay) {
			// In day mode, 90061 seconds gives day 1, hour 1 and min 1.
			day = temp / 3600 / 24;
			hour = temp % 86400 / 3600;
		} else {
			hour = temp / 3600;
		}

		string secStr = sec <10 ? ":0" : ":";
		string minStr = min < 10 ? ":0" : ":";
		string hourStr = hour < 10 ? "0" : "";
		string dayStr = string.Empty;

		if (needShowDay) {
			if(day <= 0){
				if(hour > 0)
					dayStr = GameTools.GetErrCodeText(8123,hour.ToString(), min.ToString());
				else
					dayStr = GameTools.GetErrCodeText(8124,min.ToString());
			}else{
				dayStr = GameTools.GetErrCodeText(8125,day.ToString(), hour.ToString(), min.ToString());
			}

		}else
			dayStr = hourStr + hour + minStr + min + secStr + sec;


		txt_time.GetComponent<UILabel> ().text = leftAddString + dayStr + rightAddString;

		// The label is still written on the frame the countdown reaches zero, before the callback
		// runs.
		if (temp <= 0) {

			if (isResetData) {

				if (callBack != null) {
					this.callBack();
				}

			} else {
				if (callBack != null) {
					this.callBack();
					this.callBack = null;
				}
                this.enabled = false;
                isStart = false;
			}

		}
	}


}
