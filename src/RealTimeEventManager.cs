/*
 * Runs delayed callbacks against RealTime.time. AddTimeEvent stores an EventData due delayTime
 * from now. Each frame, Update calls an active entry's update callback, then its final callback
 * once the time has passed, and drops the entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class EventData
{
    public Callback callback = null;
    public Callback update_callback = null;
    public float startTime = 0;
    public float runTime = 0;
    public bool isActive = false;

    /// <summary>
    /// Added at time 10 with delay 3, runTime is 13, so leftTime at 12 is 1; it turns negative once
    /// due.
    /// </summary>
    public float leftTime { get { return runTime - RealTime.time; } }

    public void Cancel()
    {
        this.isActive = false;
        callback = null;
    }
}

/// <summary>
/// 现实时间管理器
/// </summary>
public class RealTimeEventManager : UnitySingleton<RealTimeEventManager>
{
    private List<EventData> list = new List<EventData>();

    void Update()
    {
        // Going backwards means removing the current entry never shifts ones still to visit.
        // Entries added by a callback land at the end and wait for the next frame.
        for (int i = list.Count - 1; i >= 0; --i)
        {
            EventData event_data = list[i];

            if (event_data.isActive)
            {
                if (event_data.update_callback != null)
                    event_data.update_callback();

                if (RealTime.time > event_data.runTime)
                {
                    if (event_data.callback != null)
                        event_data.callback();
                    event_data.isActive = false;
                    list.Remove(event_data);
                }
            }
        }
    }

    /// <summary>
    /// Clears both callbacks but leaves the entry active; it runs out its time and is then removed
    /// without calling anything.
    /// </summary>
    public void ReleaseTimeEvent(Callback callback, Callback updateCallback = null)
    {
        EventData eventData = Instance.list.Find((item) => { return item.callback == callback; });
        if (eventData != null)
        {
            eventData.callback = null;
            eventData.update_callback = null;
        }
    }

    public EventData AddTimeEvent(float delayTime, Callback callback, Callback updateCallback = null)
    {
        EventData event_data = new EventData();
        event_data.callback = callback;
        event_data.update_callback = updateCallback;
        event_data.startTime = RealTime.time;
        event_data.runTime = delayTime + RealTime.time;
        event_data.isActive = true;
        Instance.list.Add(event_data);
        return event_data;
    }
}
