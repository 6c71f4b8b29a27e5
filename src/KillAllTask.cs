/*
 * Runs a variant of the soldier-kill guide step in which the enemy army's normal units, not its
 * soldiers, are protected and then wiped out. EnterTask lets KillSoliderTask force the guide hero
 * into its skill and subscribe, then resolves hero and enemy again from para1 and para2 and
 * reapplies the skill data. SetSelf and OnQuitUseSkillSignal are virtual, so the base class's
 * calls and its event subscription reach the overrides here, which work on nomalControlList. After
 * the skill ends, every normal unit is force-attacked and FinishTask is scheduled after the para3
 * wait.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class KillAllTask : KillSoliderTask
{
    public KillAllTask()
    {
    }

    public override void EnterTask()
    {
        // The base EnterTask already switches the hero to useSkill and subscribes.
        base.EnterTask();

        int heroId = int.Parse(vo.para1);
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(heroId);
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
        
        hero.isFacingRight = hero.curEnemy.transform.position.x > hero.transform.position.x;
        
        AttackHeroStateV4 diqueIdle = armyControl.heroControl.fsm.curState as AttackHeroStateV4;
        diqueIdle.skillData = hero.heroData.CurCanTriggerSkill();
        // base.EnterTask already reached this override through the virtual SetSelf, so this second
        // pass sets the same flags again.
        SetSelf();
    }
    
    public override void SetSelf()
    {
        int enemyId = int.Parse(vo.para2);
        
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int side = (isLeft == false ? 1 : 0);

        ArmyControlV2 armyControl = ArmyManager.Current.sides[side].allArmyList.Find((ArmyControlV2 t) =>
        {
            return t.armyData.soulId == enemyId;
        });

        for (int i = armyControl.nomalControlList.Count - 1; i >= 0; --i)
        {
            // Unlike the base version, this leaves soliderControlList untouched.
            armyControl.nomalControlList[i].isdeadByOther = false;
        }
    }

    public override void OnQuitUseSkillSignal(AttackHeroStateV4 attack)
    {
        // The same method group is used here, and both delegates bind to this override, so this
        // removes the handler that KillSoliderTask.EnterTask added.
        attack.OnQuitUseSkillSignal -= OnQuitUseSkillSignal;
        
        int  enemyId = int.Parse(vo.para2);
        
        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(enemyId);
        int side = (isLeft == false ? 1 : 0);

        ArmyControlV2 armyControl = ArmyManager.Current.sides[side].allArmyList.Find((ArmyControlV2 t) =>
        {
            return t.armyData.soulId == enemyId;
        });
        // If no enemy army matches, the force attack is skipped, but the wait and FinishTask still
        // follow.
        if (armyControl != null)
        {
            for (int i = armyControl.nomalControlList.Count - 1; i >= 0; --i)
            {
                armyControl.nomalControlList[i].BeForceAttacked(100000, NormalControl.ForceSource.newBattleGuide);
            }
        }

        // para3 values above 0 are used as given, and anything else becomes 1.
        int waitaSeconds = int.Parse(vo.para3) > 0 ? int.Parse(vo.para3) : 1;
        RealTimeEventManager.Instance.AddTimeEvent(waitaSeconds, FinishTask);
    }

    public override void ExcuseTask()
    {
        
    }
}
