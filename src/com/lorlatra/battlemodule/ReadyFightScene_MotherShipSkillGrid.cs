/*
 * Shows one skill slot of a mothership. InitModel takes a ship database id and a slot index, and
 * InitView looks up that ship's slot. It then shows a lock, an empty label, or the skill icon with
 * its morale cost. A ship id of 0 gives a blank slot.
 */
using UnityEngine;


namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Class ReadyFightScene_MotherShipSkillGrid.
    /// </summary>
    public class ReadyFightScene_MotherShipSkillGrid : DragItemPanel
    {
        #region 字段


        /// <summary>
        /// 0 means no ship, and InitView then clears the icon and morale label.
        /// </summary>
        public long shipDdId;/*船只的dbid*/
        public int skillIndex;/*技能的序号*/
        #endregion

        #region 公共类成员
        /// <summary>
        /// 技能icon
        /// </summary>
        public UI2DSprite skillIcon;
        /// <summary>
        /// 士气消耗
        /// </summary>
        public UILabel moraleUse;
        /// <summary>
        /// 技能锁定
        /// </summary>
        public UISprite skillLock;
        /// <summary>
        /// 空闲框
        /// </summary>
        public UILabel labNoEquip;

        #endregion

        #region 公共方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="arg">Argument.</param>
        public override void InitModel(object arg)
        {
            object[] args = (object[])arg;
            // args[0] must be a boxed long and args[1] a boxed int. A boxed int in args[0] fails
            // the unboxing cast.
            shipDdId = (long)args [0];
            skillIndex = (int)args [1];
            InitView();
        }

        #endregion
        #region 公共方法
        /// <summary>
        /// 初始化视图
        /// </summary>
        public void InitView()
        {
            //因为里面的元素是后来添加上去的，所以为空的情况下是显示空的icon
            if (shipDdId != 0) {
                Ship ship = Singleton<ShipMgr>.Instance.GetByDBID (shipDdId);
                // skillIndex must be within the ship's skill_slots.
                ShipSkillSlot curShipSkillSlot = ship.skill_slots[skillIndex];
                // The lock and empty-label indicators change only when both are assigned. The icon
                // and morale label below are handled either way.
                if (labNoEquip && skillLock) {
                    if(curShipSkillSlot.isLock){
                        skillLock.gameObject.SetActive (true);
                        labNoEquip.gameObject.SetActive (false);
                    } else {
                        skillLock.gameObject.SetActive (false);
                        // Among unlocked slots, a skillDbId of 0 means nothing is equipped, so the
                        // empty label shows.
                        if (curShipSkillSlot.skillDbId == 0) {
                            labNoEquip.gameObject.SetActive (true);
                        } else {
                            labNoEquip.gameObject.SetActive (false);
                        }
                    }
                }

                // The icon and morale cost show only for an unlocked slot with an equipped skill.
                // A locked or empty slot gets a null sprite and a hidden morale label.
                if (!curShipSkillSlot.isLock && curShipSkillSlot.skillDbId != 0 ) {
                    GameTools.ShowMotherSkillPicIcon(skillIcon, curShipSkillSlot.shipSkill.shipSkillId);
                    moraleUse.gameObject.SetActive (true);
                    // Concatenating with string.Empty turns the morale cost into text.
                    moraleUse.text = curShipSkillSlot.shipSkill.skillVo .moralUse+ string.Empty;
                } else {
                    skillIcon.sprite2D = null;
                    moraleUse.gameObject.SetActive (false);
                }

            } else {
                // With no ship, the lock and empty label keep whatever state they had before.
                skillIcon.sprite2D = null;
                moraleUse.gameObject.SetActive (false);
            }
        }
        #endregion

    }
}
