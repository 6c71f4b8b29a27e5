/*
 * Shows one skill in the skill list: the icon always, plus level label, white tint and dragging
 * when the player owns it, or black tint and no drag when not. InitModel expects an object[] with
 * a boxed int skill id at index 0.
 */
using UnityEngine;

public class ShipSkillGrid : DragItemPanel
{

    public int shipSkillId;
    //界面引用
    public UI2DSprite skill_icon;
    public UILabel level;
    public GameObject numBg;
    public SetButtonAtate dragState;
    public ShipSkillDragItem skillDragItem;

    public override void InitModel(object curargs)
    {
        object[] mPargs = (object[])curargs;
        shipSkillId = (int)mPargs[0];
        InitView();
    }

    public void InitView()
    {
        GameTools.ShowMotherSkillPicIcon(skill_icon, shipSkillId);

        ShipSkill shipSkill = Singleton<ShipSkillMgr>.Instance.GetBySkillID(shipSkillId);

        level.text = shipSkill == null ? string.Empty : "LV." + shipSkill.skillLv;

        // Tints every child widget, the level label included, black when the skill is unowned.
        foreach (var uiWidget in gameObject.GetComponentsInChildren<UIWidget>())
        {
            uiWidget.color = shipSkill == null ? Color.black : Color.white;
        }

        dragState.SetState(shipSkill == null ? false : true);
        if (shipSkill != null)
        {
            // Only owned skills wire the drag item, since its drop and click handlers look up the
            // owned record's database id.
            skillDragItem.InitView(this);
            numBg.SetActive(true);
        }
        else
        {
            numBg.SetActive(false);
        }
        
    }


}
