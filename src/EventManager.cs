using System.Collections.Generic;

/// <summary>
/// GameMain.evt: listeners keyed by an int id (mostly a server reply's opcode, e.g. 2015 for the
/// cache reply); CallEvent hands the payload to every listener of that id.
/// </summary>
public class EventManager
{
    private Dictionary<int, CallBackFunctionWithObject> listeners = new Dictionary<int, CallBackFunctionWithObject>();

    public void AddListener(int id, CallBackFunctionWithObject listener)
    {
        CallBackFunctionWithObject cur;
        listeners.TryGetValue(id, out cur);
        listeners[id] = cur + listener;
    }

    public void RemoveListener(int id, CallBackFunctionWithObject listener)
    {
        CallBackFunctionWithObject cur;
        if (listeners.TryGetValue(id, out cur))
        {
            cur -= listener;
            if (cur == null)
            {
                listeners.Remove(id);
            }
            else
            {
                listeners[id] = cur;
            }
        }
    }

    public void RemoveAllListener()
    {
        listeners.Clear();
    }

    /// <summary>
    /// The listeners are taken before any runs, so one that adds or removes listeners of the same
    /// id changes only later calls.
    /// </summary>
    public void CallEvent(int id, object param)
    {
        CallBackFunctionWithObject cur;
        if (listeners.TryGetValue(id, out cur))
        {
            cur(param);
        }
    }
}
