/*
 * Equips the skill shown by its ShipSkillGrid into a skill slot of the selected ship, by drag or
 * by click. ShipSkillGrid.InitView hands itself over through InitView; a drop onto a container
 * sends the slot index parsed from the container's name to ShipCtrl.AddSkillToCurSelectShip, while
 * a click searches for a free slot itself. Both paths look up the owned skill's database id from
 * grid.shipSkillId.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class ShipSkillDragItem : UIDragDropItem
{

    public ShipSkillGrid grid;
    public GameObject button;

    public void InitView(ShipSkillGrid grid)
    {
        this.grid = grid;
        UIEventListener.Get(button).onClick += btnOnClick;
    }

    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();
        // Raises depth by 100 so the dragged copy draws above neighbouring widgets; the copy is
        // destroyed on release, so the depth is not restored.
        gameObject.GetComponent<UIWidget>().depth += 100;
    }

    /// <summary>
    /// Repeats the base release reset (touch id, button or collider re-enable) without calling
    /// base, then handles the drop itself.
    /// </summary>
    protected override void OnDragDropRelease(GameObject surface)
    {
        mTouchID = int.MinValue;
        if (mButton != null) mButton.isEnabled = true;
        else if (mCollider != null) mCollider.enabled = true;

        UIDragDropContainer container = surface ? NGUITools.FindInParents<UIDragDropContainer>(surface) : null;
        if (container != null)
        {
            // The container's name must hold the slot index after a colon, e.g. "slot:2" gives
            // slot 2; int.Parse throws otherwise.
            int post = int.Parse(container.name.Split(':')[1]);
            Singleton<ShipCtrl>.Instance.AddSkillToCurSelectShip(post, Singleton<ShipSkillMgr>.Instance.GetBySkillID(grid.shipSkillId).shipSkillDbId);
        }
        // Destroyed whether or not it landed on a container.
        NGUITools.Destroy(gameObject);
    }

    void btnOnClick(GameObject go)
    {
        // A skill already in any slot of the selected ship is refused; the nonzero check keeps
        // empty slots (skillDbId 0) from matching.
        for (int i = 0; i < Singleton<ShipModel>.Instance.curSelectShip.skill_slots.Length; i++)
        {
            if (Singleton<ShipModel>.Instance.curSelectShip.skill_slots[i].skillDbId != 0 && Singleton<ShipModel>.Instance.curSelectShip.skill_slots[i].skillDbId == Singleton<ShipSkillMgr>.Instance.GetBySkillID(grid.shipSkillId).shipSkillDbId)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3035));   //技能部分已装备
                return;
            }
        }

        // Otherwise the first unlocked empty slot of the ship's ShipMgr record is filled; if none
        // exists the fallback tip is shown.
        for (int i = 0; i < Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.curSelectShip.dbId).skill_slots.Length; i++)
        {
            ShipSkillSlot skillSlot = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.curSelectShip.dbId).skill_slots[i];
            if (!skillSlot.isLock)
            {
                if (skillSlot.skillDbId == 0)
                {
                    Singleton<ShipCtrl>.Instance.AddSkillToCurSelectShip(i, Singleton<ShipSkillMgr>.Instance.GetBySkillID(grid.shipSkillId).shipSkillDbId);
                    return;
                } 
            }
        }

        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3034));    
    }
}
