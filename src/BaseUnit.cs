/*
 * Runs the lifecycle shared by timed buff and debuff units that sit on one fighting unit. A
 * manager calls BeforeUse once, then Update each frame until IsFinish becomes true, then AfterUse
 * once. BeforeUse subscribes to the level-end signal and to pause/resume messages and spawns
 * trigger effects; AfterUse removes those subscriptions and force-cancels any live effects. Cancel
 * only flags the unit and records a cause, so the real teardown waits for the manager's next pass.
 * Effect names come from the view config row whose buffId equals id(), and that row's template
 * decides which entries of its '|'-separated fx_list are used.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.lorlatra.battlemodule;
public abstract class BaseUnit
{
    public NormalControl owner; //技能施放者
    public FightData fightData;
    /// <summary>
    /// Remaining lifetime in seconds. Update subtracts Time.deltaTime each unpaused frame, so a
    /// value of 5 finishes with timeOut about 5 seconds after start.
    /// </summary>
    public float startTime; //倒计时
    public bool paused = false;
    public bool isFinish = false;
    /// <summary>
    /// Set by Cancel and read by AfterUse to decide whether a disappear effect is spawned.
    /// </summary>
    public FinishCause finishCause;

    public abstract int id();

    /// <summary>
    /// Filled by BeforeUse from HasTriggerFx; AfterUse force-cancels the live entries and empties
    /// the list.
    /// </summary>
    public List<Buff_Or_DeBuffEffect> effects = new List<Buff_Or_DeBuffEffect>();//该buff或debuff中 生成的特效可能不止一个 

    public BaseUnit(NormalControl owner)
    {
        this.owner = owner;
        fightData = this.owner.fightData;
        // When the owner is really destroyed the unit marks itself finished with ownerDead, which
        // later makes AfterUse skip the disappear effect.
        this.owner.reallyDestroySignal += selfControl =>
         {
             Cancel(FinishCause.ownerDead);
         };
    }

    public virtual void BeforeUse()
    {
        // Each subscription here has a matching removal in AfterUse. Subclasses that override this
        // method call base first.
        CurLevelManager.current.levelToEndSignal += SwitchToFinishState;
        Messenger.AddListener("pause", PauseGame);
        Messenger.AddListener("resume", ResumeGame);

        string[] load_res = null;
        if ((load_res = HasTriggerFx()) != null)
        {
            foreach (var item in load_res)
            {
                effects.Add(CreateTriggerFx(item));
            }
        }
    }

    public void SwitchToFinishState()
    {
        Cancel(FinishCause.gameOver);
    }

    public virtual void Update()
    {
        if (paused) return;
        // The subtraction and the comparison happen in one expression. While paused the countdown
        // stops entirely.
        if ((startTime = startTime - Time.deltaTime) < 0f)
            Cancel(FinishCause.timeOut);
    }

    public virtual void AfterUse()
    {
        CurLevelManager.current.levelToEndSignal -= SwitchToFinishState;
        Messenger.RemoveListener("pause", PauseGame);
        Messenger.RemoveListener("resume", ResumeGame);

        if (effects.Count > 0)
        {
            // Walks backwards and cancels only effects that are not already dead, then clears the
            // list.
            for (int i = effects.Count - 1; i >= 0; i--)
            {
                if (!effects[i].isDead)
                    effects[i].Cancel(ISkillEffect.DeadCause.force);
            }
            effects.Clear();
        }

        // gameOver and ownerDead both skip the disappear effect, so only timeOut, conflict,
        // byclear and noUse show it.
        if (finishCause != FinishCause.gameOver)
        {
            string disappearTrigger = string.Empty;
            if ((disappearTrigger = HasDisappearFx()) != string.Empty && finishCause != FinishCause.ownerDead)
                CreateTriggerFx(disappearTrigger);
        }
    }

    public virtual void PauseGame()
    {
        paused = true;
    }
    public virtual void ResumeGame()
    {
        paused = false;
    }

    public virtual void OnEffect()
    {
        // Plays the single use_fx effect if the config has one. Subclasses call base and then
        // apply their own stat change.
        string effectFx = string.Empty;
        if ((effectFx = HasEffectFx()) != string.Empty)
            CreateTriggerFx(effectFx);
    }


    public abstract Buff_Or_DeBuffEffect CreateTriggerFx(string load_res);


    /// <summary>
    /// With trigger_untrigger_fx only the first entry is returned. With trigger_fx every entry is
    /// returned, so "a|b|c" yields three effects. A missing row or any other template returns null,
    /// and BeforeUse then adds nothing.
    /// </summary>
    public string[] HasTriggerFx()
    {
        var config = Singleton<StaticDataPool>.Instance.configBuffViewPoolV2._datapool.Find(t => t.buffId == id());
        if (config != null)
        {
            buff_debuff_view_type c_temp = (buff_debuff_view_type)config.template;
            switch (c_temp)
            {
                case buff_debuff_view_type.trigger_untrigger_fx:          //触发时一个特效 消失时一个特效
                    return new string[] { config.fx_list.Split('|')[0] };
                case buff_debuff_view_type.trigger_fx:
                    return config.fx_list.Split('|');
                default:
                    return null;
            }
        }
        return null;
    }

    public string HasEffectFx()
    {
        var config = Singleton<StaticDataPool>.Instance.configBuffViewPoolV2._datapool.Find(t => t.buffId == id());
        if (config != null)
        {
            buff_debuff_view_type c_temp = (buff_debuff_view_type)config.template;
            switch (c_temp)
            {
                case buff_debuff_view_type.use_fx:                         //永远是一个特效
                    return config.fx_list.Split('|')[0];
                default:
                    return string.Empty;
            }
        }
        return string.Empty;
    }

    public string HasDisappearFx()
    {
        var config = Singleton<StaticDataPool>.Instance.configBuffViewPoolV2._datapool.Find(t => t.buffId == id());
        if (config != null)
        {
            buff_debuff_view_type c_temp = (buff_debuff_view_type)config.template;
            switch (c_temp)
            {
                case buff_debuff_view_type.trigger_untrigger_fx:          //触发时一个特效 消失时一个特效
                    // The second '|' entry is the disappear effect, so "a|b" gives "b".
                    return config.fx_list.Split('|')[1];   //消散特效
                default:
                    return string.Empty;
            }
        }
        return string.Empty;
    }

    public bool IsFinish
    {
        get
        {
            return isFinish;
        }
    }

    /// <summary>
    /// Releases nothing by itself. A second call overwrites the earlier cause.
    /// </summary>
    public virtual void Cancel(FinishCause finishCause)
    {
        isFinish = true;
        this.finishCause = finishCause;
    }

    public enum FinishCause
    {
        timeOut,
        ownerDead, //owner 挂了 finish
        conflict, //互斥导致自动finsh
        byclear, //被技能clear掉了  
        noUse,//正常情况下 都会使用的
        gameOver, //游戏结束。。
    }
}
