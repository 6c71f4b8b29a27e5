/*
 * A summon skill that charges cooldown and morale like its base, then runs its parsed commands
 * without checking targets. While zhaoHuanMgr is set, onUse updates it until it reports dead, then
 * ends the skill. ZhaoHuanMgr creates one army at a grid node and spawns its soldiers one at a
 * time. Each soldier gets a spawn effect and is created after a delay read from that effect. The
 * army starts fighting in OnFinish. A level-end signal can stop the chain early.
 */
using System;
using com.lorlatra.battlemodule;
using UnityEngine;
using JNDebugger;
using com.lorlatra.mapmodule;

public class zhaohuan_Skill : mothership_SKill
{
    public ZhaoHuanMgr zhaoHuanMgr;

    public zhaohuan_Skill(BaseControl invoker, PropertyMgr invokerFightData, SkillDataV2 curSkillData, cfg_shipskill_view vo) : base(invoker, invokerFightData, curSkillData, vo)
    {
    }

    public override void beforeUse()
    {
        Debugger.Log(" zhaohuan_Skill  beforeUse ");
        MotherShipProxyControl control = invoker as MotherShipProxyControl;
        MotherShipSkillDataV2 skillV2 = curSkillData as MotherShipSkillDataV2;
        Singleton<SkillManager>.Instance.AddSkillCd(control, curSkillData);
        control.shipControl.motherShipData.curMorale -= skillV2.moralUse;
        // Cleared each cast; onUse does nothing while this stays null, so the skill does not end
        // on its own until a manager is assigned.
        zhaoHuanMgr = null;
        var commands = AnimatorMgr.event_ParseAnimationSystemCommand(vo.paramters);
        InvokeSkillCommand(commands);
    }

    public override void onUse()
    {
        if (zhaoHuanMgr != null)
        {
            if (!zhaoHuanMgr.isDead)
            {
                zhaoHuanMgr.Update();
            }
            else
            {
                Cancel(FinishCause.normal);
            }
        }
    }

    public override void afterUse()
    {
        base.afterUse();
        // Releases the summoned army and detaches from the level-end signal.
        zhaoHuanMgr.OnFinish();
    }

    public class ZhaoHuanMgr
    {
        /// <summary>
        /// normal means every soldier was spawned; toEnd means the level ended first.
        /// </summary>
        public enum DeadCause
        {
            normal,
            toEnd
        }
        public ISkill curSkill;

        public Vector3 initPos;
        public SideType sideType;
        public zhaohuan zhaoHuanVo;
        public string zhaoHuanName;
        public int num;
        public string fxName;

        /// <summary>
        /// Index of the next soldier to spawn; it selects both the map slot and the soldier index.
        /// </summary>
        int curNum;
        /// <summary>
        /// Holds the pending vp_Timer delay so OnFinish can cancel a spawn that has not fired yet.
        /// </summary>
        vp_Timer.Handle handle = new vp_Timer.Handle();

        public bool isDead;
        public DeadCause deadCause;

        private ArmyControlV2 curArmyControl;
        private ArmyData curArmyData;
        private ArmyMap map;
        public ZhaoHuanMgr(ISkill curSkill, Vector3 initPos, SideType sideType, zhaohuan zhaoHuanVo)
        {
            this.curSkill = curSkill;
            this.initPos = initPos;
            this.sideType = sideType;
            this.zhaoHuanVo = zhaoHuanVo;
            // paramters2 has the form "count|fx"; for example, "3|spawnFx" gives num 3 and fxName
            // "spawnFx".
            num = int.Parse(zhaoHuanVo.paramters2.Split('|')[0]);
            Debugger.Log(" num => " + num);
            fxName = zhaoHuanVo.paramters2.Split('|')[1];
        }

        public void OnStart()
        {
            curNum = 0;
            isDead = false;
            Debugger.Log("  this.initPos = initPos; " + initPos);


            // The world position is turned into a map node, then into local row/column, then into
            // the server position that ArmyData needs.
            mNode node = mMapModel.Current.GetNode(initPos);


            int local_Row, local_Col;
            GlobalFightConfig.MapConfig.NodeToGrid(node, out local_Row, out local_Col);
            int server_ = GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(local_Row, local_Col);

            curArmyData = new ArmyData(server_, sideType, zhaoHuanVo);

            curArmyData.isCreateByZhaoHuanSkill = true;
            // Stays true while soldiers are being spawned; OnFinish clears it before calling
            // mStart.
            curArmyData.isCreating = true;

            curArmyControl = ArmyManager.Current.sides[(int)sideType].SpawnArmyControlV2(local_Row, local_Col);
            curArmyControl.name += " zhaohuan ";

            curArmyControl.Init(ArmyManager.Current.sides[(int)sideType], curArmyData, false);

            //新增部队
            if (ArmyManager.Current.sides[(int)sideType].newArmySpwanByZhaoHuanSkillSignal != null)
            {
                ArmyManager.Current.sides[(int)sideType].newArmySpwanByZhaoHuanSkillSignal(curArmyControl);
            }
            // Builds slot positions for num soldiers; CreateSpawnFx and OnZhaoHuanFxDestroyed both
            // read them.
            map = ArmyMap.Create(curArmyControl, sideType, num);

            // Starts the spawn chain; each spawned soldier triggers the next call.
            CreateSpawnFx();
            // Subscribed here and removed in OnFinish, so OnFinish must run once for each OnStart.
            CurLevelManager.current.levelToEndSignal += SwitchToFinishState;
        }


        public void SwitchToFinishState()
        {
            Debugger.Log("当前召唤技能被关卡结束打断.........................................");
            // Only flags the manager; the owning skill's onUse sees isDead and cancels.
            isDead = true;
            deadCause = DeadCause.toEnd;
        }

        public void Update()
        {

        }

        public void OnFinish()
        {
            this.curArmyData.isCreating = false;
            // Soldiers spawned so far are activated together with their army only at this point.
            curArmyControl.mStart();
            CurLevelManager.current.levelToEndSignal -= SwitchToFinishState;

            if (handle != null && handle.Active == true)
            {
                handle.Cancel();
            }
        }

        public void CreateSpawnFx()
        {
            // Chain with num 3: fx 0 → soldier 0 → fx 1 → soldier 1 → fx 2 → soldier 2 → curNum is
            // 3, so isDead is set.
            if (curNum < num)
            {
                ISkillEffect ie = Singleton<SkillEffectMgr>.Instance.CreateSimpleSkillFx(curSkill, fxName, map.AssignPosForSolider(sideType, curNum).pos);
                string param= ie.fx.GetComponent<FxComponent>().paramter;
                float delayTime = 0;
                // The soldier delay comes from the effect prefab's FxComponent; if it is empty,
                // the soldier spawns with no delay.
                if (!String.IsNullOrEmpty(param))
                {
                     delayTime = float.Parse(param, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    Debugger.LogError("傻逼特效说要这里加个生成小兵延迟参数 结果自己没有填");
                }

                vp_Timer.In(delayTime, OnZhaoHuanFxDestroyed, handle);
            }
            else
            {
                isDead = true;
                deadCause = DeadCause.normal;
            }
        }

        public void OnZhaoHuanFxDestroyed()
        {
            MotherShipData curMotherShip = curSkill.invokerFightData as MotherShipData;
            // Soldier stats are built from the slot index, the invoking mothership's data, the
            // skill data and the summon config.
            FightData myFightData = new ZhaoHuanData(curNum, curMotherShip, curSkill.curSkillData, zhaoHuanVo);

            CyraNia.Resource.ResourceUnit ru = Singleton<CurLevelResPool>.Instance.LoadZhaoHuanWuRes(zhaoHuanVo.id);

            // The flag is true only for the left side.
            NormalControl soldierControl = curArmyControl.SpawnSoliderControl(curNum, ru, sideType == SideType.Left ? true : false);
            // The soldier is placed on the same slot where its spawn effect appeared.
            soldierControl.transform.position = map.AssignPosForSolider(sideType, curNum).pos;

            soldierControl.Init(curArmyControl, myFightData);
            myFightData.owner = soldierControl;

            // Advances before recursing, so the next effect uses the next slot.
            curNum++;
            CreateSpawnFx();
        }

    }

}
