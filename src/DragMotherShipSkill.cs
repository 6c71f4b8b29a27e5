/*
 * Runs a guide step that pauses the battle and has the player drag one mothership skill button
 * onto a chosen enemy hero. EnterTask freezes game time and lifts the fourth skill button of
 * MotherShipPanel into a new guide panel. It then points that panel at the enemy found from
 * vo.para1 and subscribes to the mothership skill-use message. When the skill is used, OnUseSkill
 * undoes these steps and schedules FinishTask after a wait taken from vo.para3.
 * ShineMotherShipSkillBtn must run before ShowArrow, because ShowArrow writes into tip and
 * curSkillGrid.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;

public class DragMotherShipSkill : GuideTaskBase
{
    /// <summary>
    /// Original parent of the skill button, saved so that OnUseSkill can put the button back where
    /// MotherShipPanel had it.
    /// </summary>
    public Transform cacheParent;
    public FightScene_MotherShipSkillGrid curSkillGrid;
    public BatteleGuideMotherShipSkillGuidePanel tip;

    public DragMotherShipSkill()
    {
    }

    public override void EnterTask()
    {
        // With timeScale at 0, scaled game time stops, so the battle waits until OnUseSkill sets
        // it back to 1.
        Time.timeScale = 0;
        BgControl.current.collider.enabled = true;
        ShineMotherShipSkillBtn();
        
        //显示敌人
        Vector2 pos = ShowArrow();
        BgControl.current.needCheckPos = true;
        // BgControl takes the enemy hero position returned by ShowArrow as its target point.
        BgControl.current.rightPos = pos;

        //阻挡母舰的使用技能
        Messenger.AddListener<Vector2, SkillDataV2>("motherShipStartUseSkill", OnUseSkill);
    }
    
    public override void ExcuseTask()
    {
    }

    public override void ClearTask()
    {
    }

    public void ShineMotherShipSkillBtn()
    {
        //创建指引面板
        string path1 = GameTools.GetArrStringToString(UI.systemPanelPath + "/" + UI.BatteleGuideMotherShipSkillPanel);
        GameObject box = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path1, UIEXT.Prefab,CyraNia.Resource.ResourceType.ASSET, false);
        
        
        tip = box.GetComponent<BatteleGuideMotherShipSkillGuidePanel>();
        
        MotherShipPanel motherShipPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MotherShipPanel] as MotherShipPanel;
        
        // Index 3 is the fourth button. Its collider is turned on here so it can be used during
        // the guide, and OnUseSkill turns it off again.
        curSkillGrid = motherShipPanel.curSkillButtons[3];
        curSkillGrid.collider.enabled = true;
        
        cacheParent = curSkillGrid.transform.parent;

        // Reparenting moves the button into the guide panel's hierarchy, and MarkParentAsChanged
        // lets the NGUI widgets pick up the new parent.
        curSkillGrid.transform.parent = tip.transform;
        
        NGUITools.MarkParentAsChanged(curSkillGrid.gameObject);
    }    

    public Vector2 ShowArrow()
    {
        Debugger.Log(" ShowArrow ");
        int heroId = (int.Parse(vo.para1));

        bool isLeft = Singleton<NewBatteGuideModel>.Instance.isLeft(heroId);
        // isLeft true maps to side 0 and false maps to side 1.
        int side = (isLeft == false ? 1 : 0);

        ArmyControlV2 armyControl = ArmyManager.Current.sides[side].allArmyList.Find((ArmyControlV2 t) =>
        {
            Debugger.Log(" heroId " + heroId + " t.heroControl.heroData.heroId  " + t.heroControl.heroData.heroId);
            return t.heroControl.heroData.heroId == heroId;
        });
        
        Debugger.Log(" army.heroControl " + armyControl.heroControl.name);
        HeroControl enemyHero = armyControl.heroControl;

        tip.skillGrid = curSkillGrid.gameObject;
        tip.enemy = enemyHero.transform;
        return tip.enemy.position;
    }
    public void OnUseSkill(Vector2 usePos, SkillDataV2 useSkill)
    {
        //起始母舰技能
        Time.timeScale = 1;
        curSkillGrid.collider.enabled = false;
        curSkillGrid.transform.parent = cacheParent;
        NGUITools.MarkParentAsChanged(curSkillGrid.gameObject);
        NGUITools.Destroy(tip.gameObject);
        
        // Removing the listener here means only the first skill use after EnterTask ends the step.
        Messenger.RemoveListener<Vector2, SkillDataV2>("motherShipStartUseSkill", OnUseSkill);
        
        // A para3 of 0 or below becomes 1, so "0" gives 1 and "3" gives 3. int.Parse throws on a
        // non-numeric string.
        int gudieWaitMotherShipSeconds = int.Parse(vo.para3) <= 0 ? 1 : int.Parse(vo.para3);
        RealTimeEventManager.Instance.AddTimeEvent(gudieWaitMotherShipSeconds, FinishTask);
    }
}
