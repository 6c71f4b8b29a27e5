/*
 * Runs a guide step that makes a given hero cast its current skill at a given enemy army and then
 * wipes out that army's soldiers. EnterTask finds the hero by heroId from para1 and the enemy army
 * by soulId from para2, each on the side that NewBatteGuideModel reports. It turns the hero toward
 * the enemy, puts the skill into the hero's current attack state and switches that state to
 * useSkill. When the state raises OnQuitUseSkillSignal, every enemy soldier is force-attacked and
 * FinishTask is scheduled after the para3 wait.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;

public class KillSoliderTask : GuideTaskBase
{
    public HeroControl hero;

    public KillSoliderTask()
    {
    }

    public override void EnterTask()
    {
        int heroId = int.Parse(vo.para1);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(heroId);
        // isLeft true gives side 0 and false gives side 1, so a hero on the left is looked up in
        // sides[0].
        int side = (isLeft == false ? 1 : 0);

        ArmyControlV2 armyControl = ArmyManager.Current.sides[side].allArmyList.Find((ArmyControlV2 t) =>
        {
            return t.heroControl.heroData.heroId == heroId;
        });
        
        hero = armyControl.heroControl;

        int  enemyId = int.Parse(vo.para2);
        
       
        isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int side1 = (isLeft == false ? 1 : 0);

        HeroControl enemyHero = ArmyManager.Current.sides[side1].allArmyList.Find((ArmyControlV2 t) =>
        {
            return t.armyData.soulId == enemyId;
        }).heroControl;
        
        hero.curEnemy = enemyHero;
        
        // The hero faces right when the enemy stands further right. For example, enemy x 3 and
        // hero x 1 gives true.
        hero.isFacingRight = hero.curEnemy.transform.position.x > hero.transform.position.x;
        
        // The as cast yields null if the hero's current state is of any other type.
        AttackHeroStateV4 diqueIdle = armyControl.heroControl.fsm.curState as AttackHeroStateV4;
        diqueIdle.skillData = hero.heroData.CurCanTriggerSkill();
        Debugger.Log(" state.skillData.skillId " + diqueIdle.skillData.skillId);
        diqueIdle.SwitchAttackSubState(AttackSubState.useSkill);
        diqueIdle.OnQuitUseSkillSignal += OnQuitUseSkillSignal;

        SetSelf();
    }

    public virtual void SetSelf()
    {
        int enemyId = int.Parse(vo.para2);
        
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int side = (isLeft == false ? 1 : 0);

        ArmyControlV2 armyControl = ArmyManager.Current.sides[side].allArmyList.Find((ArmyControlV2 t) =>
        {
            return t.armyData.soulId == enemyId;
        });

        // Only the enemy army whose soulId equals para2 has its soldiers' isdeadByOther cleared.
        for (int i = armyControl.soliderControlList.Count - 1; i >= 0; --i)
        {
            armyControl.soliderControlList[i].isdeadByOther = false;
        }
    }

    public override void ExcuseTask()
    {
    }

    public virtual void OnQuitUseSkillSignal(AttackHeroStateV4 attack)
    {
        attack.OnQuitUseSkillSignal -= OnQuitUseSkillSignal;

        int  enemyId = int.Parse(vo.para2);
        
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int side = (isLeft == false ? 1 : 0);

        ArmyControlV2 armyControl = ArmyManager.Current.sides[side].allArmyList.Find((ArmyControlV2 t) =>
        {
            return t.armyData.soulId == enemyId;
        });
        for (int i = armyControl.soliderControlList.Count - 1; i >= 0; --i)
        {
            armyControl.soliderControlList[i].BeForceAttacked(100000, NormalControl.ForceSource.newBattleGuide);
        }
        
        // A para3 of 0 or below is raised to 1, so "-2" waits 1 and "4" waits 4.
        int waitaSeconds = int.Parse(vo.para3) <= 0 ? 1 : int.Parse(vo.para3);
        RealTimeEventManager.Instance.AddTimeEvent(waitaSeconds, FinishTask);
    }
}
