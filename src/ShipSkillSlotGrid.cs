/*
 * Displays one skill slot of a ship, chosen by the ship's database id and slot position from
 * InitModel. InitView reads the slot from ShipMgr and shows a lock sign, the equipped skill's icon
 * and level, or nothing, then lets ShowRuby update the marker. Clicks follow the same slot state:
 * a locked slot opens the unlock conditions and an equipped one opens a tooltip for its current
 * level. The marker depends on shared SystemDataContant fields that name one ship and one slot
 * index.
 */
using UnityEngine;

public class ShipSkillSlotGrid : DragItemPanel
{

    //界面引用
    public UI2DSprite icon;
    public UILabel level;
    public GameObject lockSign;
    public Collider colider;
    private long shipDbId;
    private int pos;
    public override void InitModel(object curargs)
    {
        object[] mPargs = (object[])curargs;
        // Element 0 must be a boxed long and element 1 a boxed int; a boxed int for the database
        // id fails the cast.
        shipDbId = (long)mPargs[0];
        pos = (int)mPargs[1];
        InitView();
    }

    void Start()
    {
        UIEventListener.Get(colider.gameObject).onClick += OnGamecClick;
    }

    public void OnGamecClick(GameObject btn)
    {
        // Reads the slot fresh from ShipMgr on each click instead of reusing state from InitView.
        ShipSkillSlot skillSlot = Singleton<ShipMgr>.Instance.GetByDBID(shipDbId).skill_slots[pos];
        // Locked slots open the unlock-condition panel for this position; equipped slots (nonzero
        // skillDbId) show a tooltip from config row shipSkillId / 100 * 100 + skillLv, e.g. 1203
        // at level 4 reads 1204; empty unlocked slots do nothing.
        if (skillSlot.isLock)
        {
            Singleton<ShipCtrl>.Instance.ShowSkillUnLockCondtionPanel(pos);
        }
        else if (skillSlot.skillDbId != 0)
        {
            //点击槽位底座，弹框显示当前技能信息
            #region 已解锁
            CfgShipskillVo tipsSkillVo = Singleton<StaticDataPool>.Instance.configShipSkillPool._datapool.Find(t => t.skillId == skillSlot.shipSkill.shipSkillId / 100 * 100 + skillSlot.shipSkill.skillLv);

            string rName = null;
            string iconName = null;
            string content = null;
            string click = null;
            int num = -1;
            rName = tipsSkillVo.skillName;
            content = tipsSkillVo.skillDescription;
            JNDebugger.Debugger.Log("---- silent ==== skill info id = " + skillSlot.shipSkill.shipSkillId);
            var type = TipsType.skill;
            Singleton<SceneMgr>.Instance.CreateItemTipPanel(rName, iconName, content, click, skillSlot.shipSkill.shipSkillId, num, type, string.Empty, string.Empty);

            #endregion
        }
    }

    void InitView()
    {

        // pos indexes skill_slots directly, so it must lie within the ship's slot array.
        ShipSkillSlot skillSlot = Singleton<ShipMgr>.Instance.GetByDBID(shipDbId).skill_slots[pos];

        if (skillSlot.isLock)
        {
            lockSign.gameObject.SetActive(true);
            icon.gameObject.SetActive(false);
            level.gameObject.SetActive(false);
        }
        else
        {
            lockSign.gameObject.SetActive(false);
            if (skillSlot.skillDbId != 0)
            {
                icon.gameObject.SetActive(true);
                // The equipped skill is resolved by its database id to get the displayed skill id
                // and level.
                ShipSkill skill = Singleton<ShipSkillMgr>.Instance.GetByDBID(skillSlot.skillDbId);
                GameTools.ShowMotherSkillPicIcon(icon, skill.shipSkillId);
                level.gameObject.SetActive(true);
                level.text = "Lv." + skill.skillLv + "";
            }
            else
            {
                icon.gameObject.SetActive(false);
                level.gameObject.SetActive(false);
            }
        }

        // Runs after every refresh so the marker follows the slot's current state.
        ShowRuby();
    }

    public void ShowRuby()
    {
        // Only the slot at the shared tip index can show the marker.
        if (pos != SystemDataContant.tipsMotherShipSkillIndex)
            return;

        GameObject ruby = transform.FindChild("ruby").gameObject;
        if (ruby != null)
        {
            // Hidden first, so the marker stays off when this slot belongs to a ship other than
            // tipsMotherShipId.
            ruby.SetActive(false);
        }

        if (SystemDataContant.tipsMotherShipId != Singleton<ShipMgr>.Instance.GetByDBID(shipDbId).shipId)
        {
            return;
        }

        // Visible only when GetMotherShipSkillUnlock reports true for the tip ship and index.
        ruby.SetActive(GameTools.GetMotherShipSkillUnlock(SystemDataContant.tipsMotherShipId, SystemDataContant.tipsMotherShipSkillIndex));
    }


}
