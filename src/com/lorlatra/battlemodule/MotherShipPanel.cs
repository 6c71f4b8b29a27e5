/*
 * Drives the fight HUD for the left mother ship: skill grids, morale slider, morale recovery text
 * and the auto/manual toggle. `OnEnable` reloads that ship from the shared fight data and rebuilds
 * the view. `OnAddListener` and `OnRemoveListener` attach and detach handlers on the ship's
 * signals. Skill selection then switches the "round" animator on the matching grid, and morale or
 * mode changes refresh the slider and the toggle. `OnUpdate` checks every frame whether to show
 * the manual-operation tip. During the new-battle guide state, the toggle button and the skill
 * lock overlays are hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;

namespace com.lorlatra.battlemodule
{
    public class MotherShipPanel : PanelUnit
    {
        public MotherShipData motherShipData;
        /// <summary>
        /// Filled by `InitView`; `OnSetCurSkill` and `OnClearCurSkill` search it by skill id.
        /// </summary>
        public List<FightScene_MotherShipSkillGrid> curSkillButtons = new List<FightScene_MotherShipSkillGrid>();
        
        public UILabel tipsLabel
        {
            get { return basePanel.label[0]; }
        }
        public UILabel morale_label;
        
        public override void Init()
        {
            // `Show` runs on the StartFight event; `Release` removes the same listener.
            Messenger.AddListener(CEvent.StartFight.ToString(),Show);
        }

        public override void Release()
        {
            Messenger.RemoveListener(CEvent.StartFight.ToString(),Show);
        }

        public override void InitWidget()
        {
            UIEventListener.Get(basePanel.btns[0]).onClick += SwitchBtnClick;
        }

        public override void OnEnable()
        {
            // Re-read on each enable, so the view always reflects the current left mother ship.
            motherShipData = GameMain.Instance.dataPool.shareFightData.leftMotherShip;
            InitView();
            CloseBtnsNewBattleGuide();
            HideLock();
            tipsLabel.gameObject.SetActive(false);
        }


        public override void OnUpdate()
        {
            base.OnUpdate();
            ShowOrHideTips();
        }

        public void ShowOrHideTips()
        {
            // The tip is hidden from the `AUTO_PLAY_LEVEL` role level upward, in auto mode, and
            // when `view[1]`'s skill is missing, locked, on cooldown or costs more morale than the
            // ship has. It shows only when every check passes; for example, morale 40 against a
            // cost of 50 keeps it hidden.
            if (Singleton<DataPool>.Instance.roleModel.level >= GameTools.GetConstForClientValue((int)Const_For_Client.AUTO_PLAY_LEVEL))
            {
                tipsLabel.gameObject.SetActive(false);
                return;
            }

            if (Singleton<GameDataManager>.Instance.gameData.bAutoPlay == GameDataManager.CurMotherShipMode.auto)
            {
                tipsLabel.gameObject.SetActive(false);
                return;
            }

            FightScene_MotherShipSkillGrid FSMSSG =
                basePanel.view[1].GetComponent<FightScene_MotherShipSkillGrid>();
            if (FSMSSG.skillData == null || FSMSSG.skillData.isLocked || FSMSSG.skillData.isCD ||
                FSMSSG.shipData.curMorale < FSMSSG.skillData.moralUse)
            {
                tipsLabel.gameObject.SetActive(false);
                return;
            }

            tipsLabel.text = GameTools.GetErrCodeText((int) Error_code.MANUAL_OP_TIPS);
            tipsLabel.gameObject.SetActive(true);
        }

        public void CloseBtnsNewBattleGuide()
        {
            // Acts only in the `newBattleGuidefightStart` state.
            if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.newBattleGuidefightStart.ToString())
                return;
            basePanel.btns[0].SetActive(false);
        }

        private void HideLock()
        {
            if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.newBattleGuidefightStart.ToString())
                return;
            // Hides the "unlock" child of each `shipSkill{i}` node that has one.
            for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
            {
                UnityEngine.Transform trans = mRoot.transform.Find("buttomRight/shipSkill"+i+"/unlock");
                if (trans)
                trans.gameObject.SetActive(false);
            }
        }
        protected override void OnAddListener()
        {
            // Each handler added here is removed in `OnRemoveListener`.
            motherShipData.setCurSkillSignal += OnSetCurSkill;
            motherShipData.clearCurSkillSignal += OnClearCurSkill;

            motherShipData.moralChangedSignal += OnMoraleChanged;
            motherShipData.switchMotherShipModeSignal += OnMotherShipModeChanged;
        }

        protected override void OnRemoveListener()
        {
            motherShipData.setCurSkillSignal -= OnSetCurSkill;
            motherShipData.clearCurSkillSignal -= OnClearCurSkill;

            motherShipData.moralChangedSignal -= OnMoraleChanged;
            motherShipData.switchMotherShipModeSignal -= OnMotherShipModeChanged;
        }


        public void SkillGridPress(FightScene_MotherShipSkillGrid curSkillBtn,bool isDown)
        {
            // Only a press down selects the skill; a release does nothing.
            if (isDown)
                motherShipData.SetCurMotherShipSkill(curSkillBtn.skillData);
        }

        public void SwitchBtnClick(GameObject btn)
        {
            CfgConstVo data = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo((int)Const.MOTHERSHIP_AUTO);

	        // Below the `MOTHERSHIP_AUTO` level a tip names the required level and the mode stays
	        // unchanged.
	        if(GameMain.Instance.dataPool.roleInfo.level < data.value)
	        {
		        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText((int)Error_code.OPEN_MOTHER_SHIP_AUTO),
			        data.value.ToString()));
		        return;
	        }

            // Mode none becomes auto and any other mode becomes none; the result is copied to
            // `bAutoPlay`, which `ShowOrHideTips` reads.
            if (motherShipData.curMotherShipMode == GameDataManager.CurMotherShipMode.none)
                motherShipData.curMotherShipMode = GameDataManager.CurMotherShipMode.auto;
            else
                motherShipData.curMotherShipMode = GameDataManager.CurMotherShipMode.none;
            Singleton<GameDataManager>.Instance.gameData.bAutoPlay = motherShipData.curMotherShipMode;
        }

        public void InitView()
        {
            // With null skills the loop does not run. Grid i gets `skills[i]`, or null when the
            // ship has fewer skills than `curMotherShipSkillNum`.
            for (int i = 0; motherShipData.skills!=null&& i < SystemDataContant.curMotherShipSkillNum; i++)
            {
                FightScene_MotherShipSkillGrid grid =
                    mRoot.transform.Find("buttomRight/shipSkill"+i).GetComponent<FightScene_MotherShipSkillGrid>();
                if (i < motherShipData.skills.Length)
                    grid.InitModel(new object[] { this.motherShipData, motherShipData.skills[i], i });
                else
                {
                    grid.InitModel(new object[] { this.motherShipData, null, i });
                }
                // Each grid is listed once and its press handler is bound once, so repeated
                // OnEnable calls neither grow the list nor stack handlers.
                if (!curSkillButtons.Contains(grid))
                    curSkillButtons.Add(grid);
                grid.pressSignal -= SkillGridPress;
                grid.pressSignal += SkillGridPress;
            }
            // Old value 0 is passed only to fill the parameter; `OnMoraleChanged` reads only the
            // new value.
            OnMoraleChanged(0,motherShipData.curMorale);
            // A recovery of zero or below uses the negative-morale text; a positive recovery uses
            // the normal text.
            if (motherShipData.curMoralRecover <= 0)
            {
                mRoot.transform.Find("buttomRight/energyRevertSpeed").GetComponent<UILabel>().text = GameTools.GetErrCodeText((int)Error_code.MOTHER_SHIP_MORALE_NEGATIVE_TIP, motherShipData.curMoralRecover.ToString("f0"));
            }
            else
            {
                mRoot.transform.Find("buttomRight/energyRevertSpeed").GetComponent<UILabel>().text = GameTools.GetErrCodeText((int)Error_code.MOTHER_SHIP_MORALE_TIP, motherShipData.curMoralRecover.ToString("f0"));
            }
            
            // `SetStar` takes the mode's integer value.
            basePanel.btns[0].GetComponent<selectManager>().SetStar((int)motherShipData.curMotherShipMode);

            var info =
                GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo((int) Const.MOTHERSHIP_AUTO);
            
            // In the arena the toggle's collider is disabled; whether `view[0]` shows ends up set
            // by the level check that runs after this.
            if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_ARENA)//竞技场
            {
                basePanel.btns[0].GetComponent<Collider>().enabled = false;
                basePanel.view[0].gameObject.SetActive(true);
            }
            else
            {
                basePanel.btns[0].GetComponent<Collider>().enabled = true;
                basePanel.view[0].gameObject.SetActive(false);
            }
            
            if (GameMain.Instance.dataPool.roleInfo.level < info.value)
            {
                basePanel.view[0].gameObject.SetActive(true);
            }
            else
            {
                basePanel.view[0].gameObject.SetActive(false);
            }
        }

        public void OnSetCurSkill(SkillDataV2 curSelectSkill)
        {
            FightScene_MotherShipSkillGrid curGrid =
                curSkillButtons.Where(t => t.skillData.skillId == curSelectSkill.skillId).First();
            curGrid.transform.Find("round").GetComponent<Animator>().enabled = true;
        }
        public void OnClearCurSkill(SkillDataV2 curResetSelectSkill)
        {
            FightScene_MotherShipSkillGrid curGrid =
                curSkillButtons.Where(t => t.skillData.skillId == curResetSelectSkill.skillId).First();
            curGrid.transform.Find("round").GetComponent<Animator>().enabled = false;
        }

        public void OnMotherShipModeChanged(GameDataManager.CurMotherShipMode oldValue, GameDataManager.CurMotherShipMode newValue)
        {
            // Ignores both arguments and reads the ship's current mode.
            basePanel.btns[0].GetComponent<selectManager>().SetStar((int) motherShipData.curMotherShipMode);
        }

        public void OnMoraleChanged(float oldValue, float newValue)
        {
            // Morale is floored before display: 37.8 against a limit of 100 sets the slider to
            // 0.37 and the label to "37/100".
            int morale = Mathf.FloorToInt(newValue);
            mRoot.transform.Find("buttomRight/slider").GetComponent<UISlider>().value = morale / (float)SystemDataContant.curMotherShipMoraleLimit;
            mRoot.transform.Find("buttomRight/slider/Label").GetComponent<UILabel>().text =
                GameTools.GetArrStringToString(morale.ToString("f0"), "/", SystemDataContant.curMotherShipMoraleLimit.ToString("f0"));
        }
        
        

    }

}
