using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of AppFacade: hosts manager components on AppGameManager under a name and sends named
/// messages to the views registered with Controller.
/// </summary>
public class Facade
{
    /// <summary>
    /// The object the managers are added to (the battle camera sets itself here).
    /// </summary>
    public GameObject AppGameManager;

    private Dictionary<string, Component> m_managers = new Dictionary<string, Component>();

    /// <summary>
    /// A name already in use returns the manager added before.
    /// </summary>
    public T AddManager<T>(string typeName) where T : Component
    {
        Component manager;
        if (m_managers.TryGetValue(typeName, out manager) && manager != null)
        {
            return manager as T;
        }
        T added = AppGameManager.AddComponent<T>();
        m_managers[typeName] = added;
        return added;
    }

    public void RemoveManager(string typeName)
    {
        Component manager;
        if (m_managers.TryGetValue(typeName, out manager))
        {
            m_managers.Remove(typeName);
            if (manager != null)
            {
                Object.Destroy(manager);
            }
        }
    }

    /// <summary>
    /// The arguments become the message body as one object[].
    /// </summary>
    public void SendMessageCommand(string message, params object[] body)
    {
        Controller.Instance.ExecuteCommand(new Message(message, body));
    }
}
