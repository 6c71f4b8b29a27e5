/*
 * Runs delayed callbacks from one persistent "TimeLine" object. Create must run before GetInstance
 * returns non-null. If an object with that name already exists, Create leaves the instance unset.
 * AddTimeEvent stores an absolute due time, and Update invokes and removes due entries each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class TimeLineData
{
	public TimeLineCall callback;
	public object param = null;
	public float runTime;
}

public class TimeLine : MonoBehaviour {

	private static TimeLine _instance;
	private List<TimeLineData> list = new List<TimeLineData>();
	private List<TimeLineData> listClone = new List<TimeLineData>();


	public static void Create()
	{
		GameObject game = GameObject.Find ("TimeLine");
		if (game == null) {
			game = new GameObject("TimeLine");
			_instance = game.AddComponent<TimeLine>();
			DontDestroyOnLoad(game);
		}
	}
	
	void Update()
	{
		TimeLineData data = null;
		for (int i = 0; i < list.Count; i++) {
			listClone.Add(list[i]);
		}
		for (int i = 0; i < list.Count; i++) {
			data = list[i];
			if(data.runTime <= Time.time)
			{
				data.callback(data.param);
				list.Remove(data);
			}
		}

		listClone.Clear ();
	}

	public void Clear()
	{
		list.Clear ();
	}

	public static TimeLine GetInstance()
	{
		return _instance;
	}

	public void AddTimeEvent(TimeLineCall call,float delayTime,object param = null)
	{
		TimeLineData data = new TimeLineData();
		data.callback = call;
		data.param = param;
		// A 5-second delay added at Time.time 10 fires on the first frame where Time.time is at
		// least 15.
		data.runTime = delayTime + Time.time;
		list.Add (data);
	}

	/// <summary>
	/// Drops every pending call of this callback (same target and method).
	/// </summary>
	public void RemoveTimeEvent(TimeLineCall call)
	{
		// Delegate equality compares target and method, so a newly built delegate for the same
		// method on the same object matches.
		list.RemoveAll(t => t.callback == call);
	}

}
