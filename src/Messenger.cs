using System;
using System.Collections.Generic;

/// <summary>
/// Global message board: listeners are kept per event name in eventTable and called by Broadcast
/// with 0 to 2 typed arguments. An int or uint id stands for its decimal text, so 3000000 and
/// "3000000" name the same event. An event's entry is removed with its last listener.
/// </summary>
public static class Messenger
{
    public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

    private static void Add(string eventType, Delegate listener)
    {
        Delegate cur;
        eventTable.TryGetValue(eventType, out cur);
        // Combine throws when the event already holds listeners of another signature.
        eventTable[eventType] = Delegate.Combine(cur, listener);
    }

    private static void Remove(string eventType, Delegate listener)
    {
        Delegate cur;
        if (eventTable.TryGetValue(eventType, out cur))
        {
            cur = Delegate.Remove(cur, listener);
            if (cur == null)
            {
                eventTable.Remove(eventType);
            }
            else
            {
                eventTable[eventType] = cur;
            }
        }
    }

    private static Delegate Get(string eventType)
    {
        Delegate cur;
        eventTable.TryGetValue(eventType, out cur);
        return cur;
    }

    public static void AddListener(string eventType, Callback handler) { Add(eventType, handler); }
    public static void AddListener<T>(string eventType, Callback<T> handler) { Add(eventType, handler); }
    public static void AddListener<T, U>(string eventType, Callback<T, U> handler) { Add(eventType, handler); }
    public static void AddListener(int eventType, Callback handler) { Add(eventType.ToString(), handler); }
    public static void AddListener<T>(int eventType, Callback<T> handler) { Add(eventType.ToString(), handler); }
    public static void AddListener<T, U>(int eventType, Callback<T, U> handler) { Add(eventType.ToString(), handler); }
    public static void AddListener(uint eventType, Callback handler) { Add(eventType.ToString(), handler); }

    public static void RemoveListener(string eventType, Callback handler) { Remove(eventType, handler); }
    public static void RemoveListener<T>(string eventType, Callback<T> handler) { Remove(eventType, handler); }
    public static void RemoveListener<T, U>(string eventType, Callback<T, U> handler) { Remove(eventType, handler); }
    public static void RemoveListener(int eventType, Callback handler) { Remove(eventType.ToString(), handler); }
    public static void RemoveListener<T>(int eventType, Callback<T> handler) { Remove(eventType.ToString(), handler); }
    public static void RemoveListener<T, U>(int eventType, Callback<T, U> handler) { Remove(eventType.ToString(), handler); }
    public static void RemoveListener(uint eventType, Callback handler) { Remove(eventType.ToString(), handler); }

    /// <summary>
    /// An event with no listener is ignored; one whose listeners take other arguments throws
    /// InvalidCastException.
    /// </summary>
    public static void Broadcast(string eventType)
    {
        Delegate d = Get(eventType);
        if (d != null) ((Callback)d)();
    }

    public static void Broadcast<T>(string eventType, T arg1)
    {
        Delegate d = Get(eventType);
        if (d != null) ((Callback<T>)d)(arg1);
    }

    public static void Broadcast<T, U>(string eventType, T arg1, U arg2)
    {
        Delegate d = Get(eventType);
        if (d != null) ((Callback<T, U>)d)(arg1, arg2);
    }

    public static void Broadcast(int eventType) { Broadcast(eventType.ToString()); }
    public static void Broadcast<T>(int eventType, T arg1) { Broadcast(eventType.ToString(), arg1); }
    public static void Broadcast<T, U>(int eventType, T arg1, U arg2) { Broadcast(eventType.ToString(), arg1, arg2); }
}
