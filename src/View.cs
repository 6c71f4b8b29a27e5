/*
 * Base view component: subclasses override OnMessage and hand their message names to Controller
 * through RegisterMessage or RemoveMessage; null or empty lists are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class View : MonoBehaviour, IView
{
    public virtual void OnMessage(IMessage message)
    {
    }

    protected void RegisterMessage(IView view, List<string> messages)
    {
        if (messages == null || messages.Count == 0) return;

        Controller.Instance.RegisterViewCommand(view, messages.ToArray());
    }

    protected void RemoveMessage(IView view, List<string> messages)
    {
        if (messages == null || messages.Count == 0) return;

        Controller.Instance.RemoveViewCommand(view, messages.ToArray());
    }
}
