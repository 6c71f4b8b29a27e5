/// <summary>
/// One state of an FsmMgr, known by stateName. DoBeforeEntering and DoBeforeLeaving run when the
/// machine switches to and from it; Reason (decide whether to switch) and Act (do the state's
/// work) run on each update; each does nothing unless the state overrides it.
/// </summary>
public abstract class FsmState
{
    public string stateName;

    public virtual void DoBeforeEntering() { }

    public virtual void DoBeforeLeaving() { }

    public virtual void Reason() { }

    public virtual void Act() { }

    /// <summary>
    /// Draws the state's debug gizmos (editor view); nothing by default.
    /// </summary>
    public virtual void DrawVisualization() { }
}
