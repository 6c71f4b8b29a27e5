using System.Collections.Generic;

/// <summary>
/// Routes facade messages: views register for message names, and ExecuteCommand hands a message
/// to every view registered for its name.
/// </summary>
public class Controller
{
    private static Controller _instance;

    public static Controller Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new Controller();
            }
            return _instance;
        }
    }

    private Dictionary<string, List<IView>> m_viewCmdMap = new Dictionary<string, List<IView>>();

    /// <summary>
    /// Drops every registration, so views register again after a restart.
    /// </summary>
    public void InitializeController()
    {
        m_viewCmdMap.Clear();
    }

    public void RegisterViewCommand(IView view, string[] commandNames)
    {
        foreach (string name in commandNames)
        {
            List<IView> views;
            if (!m_viewCmdMap.TryGetValue(name, out views))
            {
                views = new List<IView>();
                m_viewCmdMap.Add(name, views);
            }
            if (!views.Contains(view))
            {
                views.Add(view);
            }
        }
    }

    public void RemoveViewCommand(IView view, string[] commandNames)
    {
        foreach (string name in commandNames)
        {
            List<IView> views;
            if (m_viewCmdMap.TryGetValue(name, out views))
            {
                views.Remove(view);
            }
        }
    }

    /// <summary>
    /// The views are copied first, so one that unregisters while handling the message does not
    /// disturb the others.
    /// </summary>
    public void ExecuteCommand(IMessage message)
    {
        List<IView> views;
        if (m_viewCmdMap.TryGetValue(message.Name, out views))
        {
            foreach (IView view in views.ToArray())
            {
                view.OnMessage(message);
            }
        }
    }
}
