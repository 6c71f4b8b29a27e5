/*
 * Resolves the opening of a mothership battle in two phases, keeping all results in the
 * ShipFightModel singleton. In the electronic-warfare phase the left and right sides take turns,
 * each turn judging one ECM action, until ECMCanFinish reports both sides done; every judgement is
 * announced by a show_ecm_effect broadcast carrying EcmEffectData. The fire phase turns the two
 * ships' attack powers into a battle result and ratio, picks the matching cfg_ship_fight row, then
 * rolls skill locks and scales morale recovery from it. When no ECM judgement is needed, mStart
 * goes straight to the fire phase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.lorlatra.battlemodule;
using UnityEngine;
using JNDebugger;

public class ShipFightCtrl : Singleton<ShipFightCtrl>
{
    public void Init()
    {
    }

    public void Release()
    { }

    public void mStart()
    {
        Messenger.Broadcast("Ship_StartFight");
        StartECM();
    }

    /// <summary>
    /// On the direct path the fire phase runs here; OnECMFinish tests NeedECMJudge again itself
    /// before ending the ECM effect or firing.
    /// </summary>
    public void StartECM()
    {
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            StartECMJudege();
        }
        else
        {
            StartShipFire();
            OnECMFinish();
        }
    }

    public void StartShipFire()
    {
        Debugger.Log(" 开始母舰 火力战 计算 " + Time.time);
        ShipFire();
    }

    public void StartECMJudege()
    {
        // ECMCanFinish has side effects: each call advances the moving side's equipment index and
        // may mark that side finished, so it runs once per pass before the side is judged.
        if (!ECMCanFinish())
        {
            if (!CurSideFinish())
            {
                MotherShipData.ShipEquipData.ECMInfo ecmInfo = Singleton<ShipFightModel>.Instance.curEcmInfo;
                // One judgement per call; this method returns after Judge without continuing the
                // turns itself.
                Judge(ecmInfo);
            }
            else
            {
                Debugger.Log("当前不可以出手");
                // The turn passes to the other side and the check repeats. This recurses at most
                // one level: the new side is either judged or marked finished, and with both
                // finished ECMCanFinish returns true.
                OnECMJudgeFinish();
                StartECMJudege();
            }
        }
        else
        {
            OnECMFinish();
        }
    }

    /// <summary>
    /// On a win the enemy ship records the ECM info and the side that is not moving is adjusted:
    /// the right ship when CurLeft is true, otherwise the left. The effect broadcast is sent for
    /// wins and losses alike.
    /// </summary>
    void CastAnimationResult(bool isWin, MotherShipData.ShipEquipData.ECMInfo ecmInfo)
    {
        if (isWin)
        {
            Singleton<ShipFightModel>.Instance.enemyShipData.BeAddEcmInfo(ecmInfo);
            if (!Singleton<ShipFightModel>.Instance.CurLeft)
            {
                Singleton<ShipFightModel>.Instance.letfShipData.AdjustAfterEcm(ecmInfo);
            }
            else
            {
                Singleton<ShipFightModel>.Instance.rightShipData.AdjustAfterEcm(ecmInfo);
            }
        }

        EcmEffectData data = new EcmEffectData();
        data.isWin = isWin;
        // curEquipIndex is used as one-based here, so it must be at least 1 when a judgement is
        // cast.
        data.id = Singleton<ShipFightModel>.Instance.curShipData.EcmShipEquips[Singleton<ShipFightModel>.Instance.curEquipIndex - 1].shipEquipId;
        data.ecmInfo = ecmInfo;
        data.leftOrRight = Singleton<ShipFightModel>.Instance.CurLeft;
        Messenger.Broadcast<EcmEffectData>("show_ecm_effect", data);
    }


    /// <summary>
    /// 电子战 出手
    /// </summary>
    private bool Judge(MotherShipData.ShipEquipData.ECMInfo ecmInfo)
    {
        // Unity's integer Random.Range excludes its upper bound, so the +1 makes the roll
        // inclusive. Example: min 1, max 20, addValue 2 gives 1..22; 1 always loses, 20 to 22
        // always win, and 2..19 go to the stat comparison, so addValue only widens the
        // automatic-win band.
        int lucyValue = UnityEngine.Random.Range(SystemDataContant.min_Ecm, SystemDataContant.max_Ecm + ecmInfo.addValue+1);
        if (lucyValue == SystemDataContant.min_Ecm)
        {
            CastAnimationResult(false, ecmInfo);
            Debugger.Log("lost");
            return false;
        }
        else if (lucyValue >= SystemDataContant.max_Ecm)
        {
            Debugger.Log("win");
            CastAnimationResult(true, ecmInfo);
            return true;
        }
        else
        {
            float ecmValue = Singleton<ShipFightModel>.Instance.curShipData.GetProp<float>(ShipProp.ecm).Value;
            float resistEcmValue = Singleton<ShipFightModel>.Instance.enemyShipData.GetProp<float>(ShipProp.resistEcm).Value + Singleton<ShipFightModel>.Instance.enemyShipData.GetSpecialResistEcm(ecmInfo);
            Debugger.Log( "开始电子战判断 ecm "+ecmValue+" resisEcm  " + Singleton<ShipFightModel>.Instance.enemyShipData.GetProp<float>(ShipProp.resistEcm).Value + " add Ecm "+ Singleton<ShipFightModel>.Instance.enemyShipData.GetSpecialResistEcm(ecmInfo));
            // Ties go to the acting ship; its ecm stat is compared with the enemy's resistEcm plus
            // whatever GetSpecialResistEcm adds for this ECM info.
            if (ecmValue >= resistEcmValue)
            {
                CastAnimationResult(true, ecmInfo);
                Debugger.Log("ecm win");
                return true;
            }
            else
            {
                CastAnimationResult(false, ecmInfo);
                Debugger.Log( "ecm lose");
                return false;
            }
        }
    }

    /// <summary>
    /// 判断两方是否都无法继续出手
    /// </summary>
    private bool ECMCanFinish()
    {
        // Only the moving side is processed, and only until it is finished. The index is compared
        // before it is incremented: with 2 equipments and index 0, calls move it to 1, then 2, and
        // the third sees 2 >= 2, marks the side finished and still moves to 3. A side without ECM
        // equipment finishes on its first turn.
        if (!Singleton<ShipFightModel>.Instance.leftFinish && Singleton<ShipFightModel>.Instance.CurLeft)
        {
            if (Singleton<ShipFightModel>.Instance.letfShipData.EcmShipEquips.Count > 0)
            {


                if (Singleton<ShipFightModel>.Instance.left_ecmequip_index >= Singleton<ShipFightModel>.Instance.letfShipData.EcmShipEquips.Count)
                {
                    Singleton<ShipFightModel>.Instance.leftFinish = true;
                }
                Singleton<ShipFightModel>.Instance.left_ecmequip_index++;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.leftFinish = true;
            }
        }
        if (!Singleton<ShipFightModel>.Instance.rightFinish && !Singleton<ShipFightModel>.Instance.CurLeft)
        {
            if (Singleton<ShipFightModel>.Instance.rightShipData.EcmShipEquips.Count > 0)
            {


                if (Singleton<ShipFightModel>.Instance.right_ecmequip_index >= Singleton<ShipFightModel>.Instance.rightShipData.EcmShipEquips.Count)
                {
                    Singleton<ShipFightModel>.Instance.rightFinish = true;
                }
                Singleton<ShipFightModel>.Instance.right_ecmequip_index++;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.rightFinish = true;
            }
        }
        return Singleton<ShipFightModel>.Instance.leftFinish && Singleton<ShipFightModel>.Instance.rightFinish;
    }

    private bool CurSideFinish()
    {
        if (Singleton<ShipFightModel>.Instance.CurLeft)
        {
            return Singleton<ShipFightModel>.Instance.leftFinish;
        }
        return Singleton<ShipFightModel>.Instance.rightFinish;
    }

    public void OnECMJudgeFinish()
    {
        Debugger.Log( "准备换出手阵营");
        Singleton<ShipFightModel>.Instance.CurLeft = !Singleton<ShipFightModel>.Instance.CurLeft;
    }


    /// <summary>
    /// 火力战
    /// </summary>
    void ShipFire()
    {
        // rightAP is read from the left ship and leftAP from the right ship; the comparisons below
        // use them as stored, so the first branch runs when the left ship's power is greater.
        float rightAP = Singleton<ShipFightModel>.Instance.letfShipData.GetProp<float>(ShipProp.atkShipPower).Value;
        float leftAP = Singleton<ShipFightModel>.Instance.rightShipData.GetProp<float>(ShipProp.atkShipPower).Value;
        float rate;

        // IsLeftShipFireWin is 1 in this branch and 0 in the other, and becomes 2 whenever the
        // ratio stays below LITTLE_WIN. The ratio is the larger power over the smaller, tested
        // against PERFECT_WIN, then WIN, then LITTLE_WIN; e.g. powers 300 and 200 give 1.5.
        if (rightAP > leftAP)
        {
            Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 1;
            // A zero divisor with a larger positive dividend yields float infinity, which reaches
            // the top result.
            rate = (float)rightAP / (float)leftAP;
            if (rate - SystemDataContant.PERFECT_WIN >= 0)
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.PERFECT_WIN;
            }
            else if (rate - SystemDataContant.WIN >= 0)
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.WIN;

            }
            else if (rate - SystemDataContant.LITTLE_WIN >= 0)
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.LITTLE_WIN;

            }
            else
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.DRAW;
                Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 2;
            }
        }
        else
        {
            Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 0;
            // Equal powers, both zero included, use ratio 1 instead of dividing, avoiding 0/0.
            rate = leftAP == rightAP ? 1f : (float)leftAP / (float)rightAP;
            if (rate - SystemDataContant.PERFECT_WIN >= 0)
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.ROUT;

            }
            else if (rate - SystemDataContant.WIN >= 0)
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.LOSE;

            }
            else if (rate - SystemDataContant.LITTLE_WIN >= 0)
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.LITTLE_LOSE;

            }
            else
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.DRAW;
                Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 2;
            }
        }
        cfg_ship_fight ship_fight_rule = null;
        // Sorting by ratio_min from high to low makes the first match the highest bracket reached;
        // e.g. rows 1.0, 1.5 and 2.0 with rate 1.7 select 1.5. The table needs a row with
        // ratio_min at or below rate, otherwise ship_fight_rule is still null when its fields are
        // read below.
        List<cfg_ship_fight> sortedList = Singleton<StaticDataPool>.Instance.configShipFightPoolV2._datapool.OrderByDescending(t => t.ratio_min).ToList<cfg_ship_fight>();

        for (int i = 0; i < sortedList.Count; i++)
        {
            if (rate >= sortedList[i].ratio_min)
            {
                ship_fight_rule = sortedList[i];
                Singleton<ShipFightModel>.Instance.ship_fight_rule = ship_fight_rule;
                break;
            }
        }

        // Both rolls span 1 to Cardinal - 1, and a lock happens when the roll is below the
        // probability, so probability p succeeds on p - 1 of those Cardinal - 1 values.
        int tempLeft = UnityEngine.Random.Range(1, SystemDataContant.Cardinal);
        int tempRight = UnityEngine.Random.Range(1, SystemDataContant.Cardinal);
        int selfLockSkillNum;
        int enemyLockSkillNum;
        int m;
        int n;
        
        if (rightAP > leftAP)
        {
            // Here the left (self) ship is stronger and takes the A_ columns with tempLeft, the
            // right ship the B_ columns with tempRight; the else branch swaps the ships, but A_
            // always pairs with tempLeft and B_ with tempRight.
            if (tempLeft < ship_fight_rule.A_lock_skill_probability)
            {
                selfLockSkillNum = UnityEngine.Random.Range(ship_fight_rule.A_lock_skill_value_min, ship_fight_rule.A_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = selfLockSkillNum;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = 0;
            }

            if (tempRight < ship_fight_rule.B_lock_skill_probability)
            {
                enemyLockSkillNum = UnityEngine.Random.Range(ship_fight_rule.B_lock_skill_value_min, ship_fight_rule.B_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = enemyLockSkillNum;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = 0;
            }

            if (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover >= 0)
            {
                // The correction is per mille; for a positive value it lowers recovery of either
                // sign: with 200, a recovery of 50 becomes 40 and -50 becomes -60.
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover *= 1f - ship_fight_rule.A_power_correct_value / 1000f;//母舰状态
            }
            else
            {
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover *= 1f + ship_fight_rule.A_power_correct_value / 1000f;//母舰状态
            }
            if (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover >= 0)
            {
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover *= 1f - ship_fight_rule.B_power_correct_value / 1000f;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover *= 1f + ship_fight_rule.B_power_correct_value / 1000f;
            }
        }
        else
        {
            if (tempRight < ship_fight_rule.B_lock_skill_probability)
            {
                m = UnityEngine.Random.Range(ship_fight_rule.B_lock_skill_value_min, ship_fight_rule.B_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = m;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = 0;
            }
            if (tempLeft < ship_fight_rule.A_lock_skill_probability)
            {
                n = UnityEngine.Random.Range(ship_fight_rule.A_lock_skill_value_min, ship_fight_rule.A_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = n;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = 0;
            }
            if (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover >= 0)
            {
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover *= 1f - ship_fight_rule.B_power_correct_value / 1000f;//母舰状态
            }
            else
            {
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover *= 1f + ship_fight_rule.B_power_correct_value / 1000f;
            }
            if (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover >= 0)
            {
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover *= 1f - ship_fight_rule.A_power_correct_value / 1000f;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover *= 1f + ship_fight_rule.A_power_correct_value / 1000f;
            }
        }
        //左侧随机机技能
        MotherShipData tempMotherLeft = GameMain.Instance.dataPool.shareFightData.leftMotherShip;
        // Locks apply to the mother ships in GameMain's shared fight data: each index returned by
        // Util.RandomSelect for the skill count and lock count is marked locked, skipped when
        // there are no skills or the count is 0.
        if (tempMotherLeft.skills.Length > 0 && Singleton<ShipFightModel>.Instance.selfShipLockSkillNum > 0)
        {
            List<int> leftLockList = Util.RandomSelect(tempMotherLeft.skills.Length, Singleton<ShipFightModel>.Instance.selfShipLockSkillNum);
            foreach (int i in leftLockList)
            {
                tempMotherLeft.skills[i].isLocked = true;
            }
        }
        //右侧随机技能
        var tempMotherRight = GameMain.Instance.dataPool.shareFightData.rightMotherShip;
        if (tempMotherRight.skills.Length > 0 && Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum > 0)
        {
            List<int> rightLockList = Util.RandomSelect(tempMotherRight.skills.Length, Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum);
            foreach (int i in rightLockList)
            {
                tempMotherRight.skills[i].isLocked = true;
            }
        }

        OnShipFireFinish();
    }

    public void OnECMFinish()
    {
        // When NeedECMJudge is true the ECM effect is ended and the fire phase starts here; on the
        // other path StartECM runs the fire phase itself.
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            Messenger.Broadcast("End_ecm_effect");
        }
        //这里开始进入母舰战火力战动画
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            StartShipFire();
        }
    }

    public void OnShipFireFinish()
    {
        Debugger.Log("当 母舰战火力战计算 结束 " + Time.time);
    }

    public void SetMaterialValue2(Material mat)
    {
        Debugger.Log(" SetMaterialValue2 ");
        mat.SetFloat("_Mask", 1f);
    }

    /// <summary>
    /// Payload of show_ecm_effect: id is the acting equipment's shipEquipId, and leftOrRight is
    /// CurLeft at cast time, true for the left side.
    /// </summary>
    public class EcmEffectData
    {
        public bool isWin;
        public int id;
        public MotherShipData.ShipEquipData.ECMInfo ecmInfo;
        public bool leftOrRight;

    }

}
