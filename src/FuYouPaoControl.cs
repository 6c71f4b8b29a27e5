/*
 * Runs a summoned turret that stays hidden for a start delay and then follows its owner's lead.
 * Each owner attack puts it into the attack state, where it waits atkInterval, plays one attack
 * clip and goes back to idle when the clip completes. InitModel must run first, because it hooks
 * the owner's attack and destroy signals, which OnDisable unhooks. The lifetime only counts down
 * after the start delay ends, and either the lifetime running out or the owner's destroy signal
 * leads to the dead state, which destroys the GameObject.
 */
using UnityEngine;
using DG.Tweening;
using JNDebugger;
using com.lorlatra.battlemodule;

public class FuYouPaoControl : SummonControl
{
    // 子弹ID
    public int bulledId;
    // 主人
    public HeroControl owner;
    // 战斗数据
    public HeroData fightData;
    // 动画状态
    public FuYouPaoAnimatorMgr animator;
    public CFX_LayerMgr layerMgr;
    // 创建倒计时
    public float create_timer;
    // 是否已经创建
    public bool hasCreate;
    // 攻击间隔
    public float atkInterval;
    // 存活倒计时
    private float live_timer = float.MaxValue;
    // 当前攻击间隔
    private float curAtkInterval;
    // 发射子弹节点
    private Transform socket;
    // 是否已经攻击
    private bool hasAtk;

    // 初始化
    public void InitModel(HeroControl owner, int index, zhaohuan vo, SkillFuYouPaoParamters paramters, float interval, float atkInterval)
    {
        // vo.prop must hold an integer string, because int.Parse throws on anything else.
        bulledId = int.Parse(vo.prop);
        this.owner = owner;
        fightData = this.owner.heroData;
        layerMgr.SetBaseRenderLayer(SortingLayerName.FX);
        this.owner.attaskSignal += OnNormalAttack;
        this.owner.destroySignal += OnOwnerDead;

        live_timer = paramters.liveTime;

        socket = transform.Find("graphic/socket");

        // 模型先隐藏
        transform.Find("graphic/renderer").gameObject.SetActive(false);

        // CD时间
        create_timer = interval;
        hasCreate = false;
        this.atkInterval = atkInterval;
    }

    // OnEnable
    public override void OnEnable()
    {
        base.OnEnable();
    }

    // OnDisable 
    public override void OnDisable()
    {
        base.OnDisable();
        if (owner != null)
        {
            owner.attaskSignal -= OnNormalAttack;
            owner.destroySignal -= OnOwnerDead;
        }
    }

    // Resean
    public override void Resean()
    {
        // Until the create delay runs out nothing below runs: the model stays hidden, the base
        // update is skipped and the lifetime does not count down. For example, with interval 0.5
        // at 60 fps, about the first 30 frames return here.
        if ((create_timer -= Time.deltaTime) > 0) return;

        // hasCreate makes sure the model is shown and the idle clip is started only once, on the
        // first frame after the delay.
        if (!hasCreate)
        {
            // 启用浮游炮
            transform.Find("graphic/renderer").gameObject.SetActive(true);
            hasCreate = true;
            OnBeforenone();
        }

        base.Resean();

        // 存活时间短路
        if ((live_timer -= Time.deltaTime) < 0)
        {
            SwitchState(SummonState.dead);
        }
    }

    // OnBeforeatteckGoal
    public override void OnBeforeatteckGoal()
    {
        // Entering the attack state restarts the wait and rearms the single shot.
        curAtkInterval = atkInterval;
        hasAtk = false;
    }

    // OnatteckGoal
    public override void OnatteckGoal()
    {
        // 检查攻击间隔
        if ((curAtkInterval -= Time.deltaTime) > 0) return;

        // hasAtk stops the clip from being restarted on every later frame while the turret is
        // still in this state.
        if (!hasAtk)
        {
            hasAtk = true;
            Debugger.Log(transform.name + " 当前浮游炮攻击时间点为 " + Time.time);
            // The animator is given this turret before the attack clip starts.
            animator.fuYouPao = this;
            animator.SetAnimationClip(AnimationClipNameEnum.normalAttack, CompleteDelegate);
        }
    }

    // 普攻攻击
    public void NormalAttack()
    {
        // Fires from the socket found in InitModel at the owner's current enemy, using the owner's
        // hero data.
        com.lorlatra.battlemodule.Util.FightSceneLogic.ShotBullet(bulledId, owner, fightData, socket, owner.curEnemy, null, SkillManager.PlayerInvokeNormalHurt);
    }

    // 攻击回调
    public void CompleteDelegate(Spine.AnimationState state, int trackIndex, int loopCount)
    {
        // Going back to none ends the attack, so another owner attack is needed before it fires
        // again.
        SwitchState(SummonState.none);
    }

    // none
    public override void OnBeforenone()
    {
        animator.SetAnimationClip(AnimationClipNameEnum.stand);
    }

    // destory
    public override void OnBeforedead()
    {
        Debugger.Log(" OnBeforedead  ");
        NGUITools.Destroy(gameObject);
    }
    public void OnNormalAttack(NormalControl owner)
    {
        SwitchState(SummonState.atteckGoal);
    }
    public void OnOwnerDead(NormalControl owner)
    {
        SwitchState(SummonState.dead);
    }
}
