/*
 * Base type for a visual skill effect. Show subscribes to pause and resume messages, loads the
 * effect asset with one added reference, instantiates it and takes its lifetime from the
 * FxComponent. Update counts that lifetime down while not paused and calls Cancel when it runs
 * out. Cancel only sets isDead and deadCause. OnRelease undoes Show: it unsubscribes, notifies
 * destroySignal, destroys the instance and gives the reference back.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class ISkillEffect
{
    public enum DeadCause
    {
        liveTimeOut,
        force
    }

    public bool isDead;
    public string prePath;
    public string fxName;
    public CyraNia.Resource.ResourceUnit resUnit;

    public ISkill skill;
    public GameObject fx;
    public FxComponent com;

    public float liveTime;

    public Callback<ISkillEffect> destroySignal;
    public virtual void Show()
    {
        Messenger.AddListener("pause", PauseGame);
        Messenger.AddListener("resume", ResumeGame);

        isDead = false;
        resUnit = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.loadFx(prePath, fxName);
        // This reference is returned in OnRelease, so each Show needs exactly one matching
        // OnRelease to keep the resource count balanced.
        resUnit.Add_Reference();


        fx = GameObject.Instantiate(resUnit.Asset) as GameObject;
        com = fx.GetComponent<FxComponent>();
        if (com == null)
        {
            JNDebugger.Debugger.LogError(" 2货特效 FxComponent 这个 控件没有绑 !!");
        }

        if (com.isSelfControl)
        {
            this.liveTime = com.liveTime;
        }
    }

    public bool paused;

    public virtual void PauseGame()
    {
        paused = true;
    }

    public virtual void ResumeGame()
    {
        paused = false;
    }

    public virtual void Update()
    {
        if (paused)
        {
            return;
        }

        if (com.isSelfControl)
        {
            // The lifetime is decremented before the comparison, e.g. liveTime 0.05 with deltaTime
            // 0.1 becomes -0.05 and cancels in that frame. Effects without isSelfControl never
            // time out here.
            if ((this.liveTime -= Time.deltaTime) < 0)
            {
                Cancel(DeadCause.liveTimeOut);
            }
        }
    }

    public virtual void Cancel(DeadCause deadCause)
    {
        this.deadCause = deadCause;
        isDead = true;
    }

    public DeadCause deadCause;
    public virtual void OnRelease()
    {
        Messenger.RemoveListener("pause", PauseGame);
        Messenger.RemoveListener("resume", ResumeGame);
        if (destroySignal != null)
        {
            destroySignal(this);
        }

        NGUITools.Destroy(fx);

        resUnit.Release_Reference();
        // Cleared so the effect holds no handle to the resource after release.
        resUnit = null;
    }
}
