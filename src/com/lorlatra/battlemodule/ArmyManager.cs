/*
 * Drives the whole battle from one static Current instance. Awake builds the left and right
 * SideControls and a soldier pool. Ships and armies are then spawned through SpawnShip and the
 * sides, and after StartDriver each mUpdate ticks every living army in shuffled order, ticks every
 * mother ship, and reorders unit rendering by height every 0.3 seconds. Armies and units register
 * themselves and leave through their destroy signals. Dead units wait in readyDeadNormalList until
 * reallyDestroySignal fires. The class also finds the densest hero position and latches the level
 * end once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyraNia.Resource;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 游戏的战斗逻辑总控制
    /// </summary>
    public class ArmyManager : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; ArmyControlV2 reaches the manager only through this field.
        /// </summary>
        public static ArmyManager Current;
        public List<ArmyControlV2> allArmyControlList = new List<ArmyControlV2>();//所有部队
        public List<NormalControl> normalList = new List<NormalControl>();//所有普通对象
        public List<NormalControl> readyDeadNormalList = new List<NormalControl>();//准备泛起抖动的死亡普通对象
        public Transform soliderPool;
        /// <summary>
        /// Set true only by StartDriver; before that mUpdate does nothing.
        /// </summary>
        public bool CanDirverArmy=false;//决定组队逻辑是否开始驱动
        public MotherShipControl[] motherShips;
        /// <summary>
        /// Index 0 is Left and index 1 is Right; other code indexes this array by the cast side
        /// type and by 1 - index.
        /// </summary>
        public SideControl[] sides;

        /// <summary>
        /// Accumulates frame time for UpdateOrder.
        /// </summary>
        private float timer;
        public Callback gameOverSignal;
        /// <summary>
        /// Latch that lets StartGameOverSignal end the level only once.
        /// </summary>
        public bool hasOneSideDead;
        public void Awake()
        {
            Current = this;
            this.CanDirverArmy = false;
            sides = new SideControl[2];
            sides[0] =NGUITools.AddChild(gameObject).AddComponent<SideControl>();
            sides[0].sideType = SideType.Left;
            sides[0].name = SideType.Left.ToString();
            sides[1] = NGUITools.AddChild(gameObject).AddComponent<SideControl>();
            sides[1].sideType = SideType.Right;
            sides[1].name = SideType.Right.ToString();

            soliderPool = NGUITools.AddChild(gameObject).transform;
            soliderPool.name = "SoliderPool";
        }

        /// <summary>
        /// Armies start before ships, and driving is enabled last. SpawnShip must have run first,
        /// because StartShipLogic reads motherShips.
        /// </summary>
        public void StartDriver()
        {
            StartArmyLogic();
            StartShipLogic();
            CanDirverArmy = true;
        }

        /// <summary>
        /// Per frame the order is armies, then ships, then render order.
        /// </summary>
        public void mUpdate()
        {
            if (CanDirverArmy)
            {
                UpdateArmyLogic();
                UpdateShipLogic();
                UpdateOrder();
            }
        }

        /// <summary>
        /// 创建母船
        /// </summary>
        /// <param name="motherShipData">数据包。左右两个</param>
        public void SpawnShip(MotherShipData[] motherShipData)
        {
            List<MotherShipControl> tempList_motherShips = new List<MotherShipControl>();
            for (int i = 0; i < motherShipData.Length; i++)
            {
                GameObject tempGo = NGUITools.AddChild(gameObject);
                tempGo.name = "MotherShip_" + ((SideType)i).ToString();
                MotherShipControl tempMs = tempGo.AddComponent<MotherShipControl>();
                tempMs.InitModel(motherShipData[i]);
                tempList_motherShips.Add(tempMs);
            }
            this.motherShips = tempList_motherShips.ToArray();
        }
        public void StartShipLogic()
        {
            for (int i = motherShips.Length - 1; i >= 0; i--)
            {
                MotherShipControl tempShip = motherShips[i];
                tempShip.mStart();
            }
        }
        public void UpdateShipLogic()
        {
            for (int i = motherShips.Length - 1; i >= 0; i--)
            {
                MotherShipControl tempShip = motherShips[i];
                tempShip.mUpdate();
            }
        }


        /// <summary>
        /// 根据数据创建部队。
        /// </summary>
        /// <param name="sideType"></param>
        /// <param name="armyDatas"></param>
        public void SpawnArmys(SideType sideType,ArmyData[] armyDatas)
        {
            sides[(int)sideType].Init(armyDatas);
        }

        /// <summary>
        /// 异步创建
        /// </summary>
        /// <param name="sideType"></param>
        /// <param name="armyDatas"></param>
        /// <param name="finishSignal"></param>
        public void SpawnArmyAsync(SideType sideType, ArmyData[] armyDatas, Callback finishSignal)
        {
            sides[(int)sideType].InitAsync(armyDatas,finishSignal);
        }


        private void StartArmyLogic()
        {
            for (int i = allArmyControlList.Count - 1; i >= 0; i--)
            {
                ArmyControlV2 tempArmy = allArmyControlList[i];
                tempArmy.mStart();
            }
        }
        private void UpdateArmyLogic()
        {
            // Works on a shuffled copy. An army that dies during the pass stays in the array, but
            // RemoveFighter sets isDead before raising destroySignal, so the check below skips it.
            ArmyControlV2[] armysArray = Util.ShuffleArray<ArmyControlV2>(allArmyControlList.ToArray());
            for (int i = armysArray.Length - 1; i >= 0; i--)
            {
                ArmyControlV2 tempArmy = armysArray[i];
                if (tempArmy != null && !tempArmy.isDead)
                {
                    tempArmy.mUpdate();
                }
            }
        }


        #region 增加和删除 普通对象和部队调用自身的 mUpdate 方法。
        /// <summary>
        /// 虽然ArmysArray是乱序，单还是最好以ArmyControl和NormalControl的时间函数统一管理
        /// </summary>
        /// <param name="curArmyControl"></param>
        public void AddArmyUpdateFunction(ArmyControlV2 curArmyControl)
        {
            if (!allArmyControlList.Contains(curArmyControl))
            {
                allArmyControlList.Add(curArmyControl);
                curArmyControl.destroySignal += RemoveArmyUpdateFunction;
            }
            else
            {
                JNDebugger.Debugger.LogError(" aleady Contains " + curArmyControl.name);
            }
        }

        public void RemoveArmyUpdateFunction(ArmyControlV2 curDeadArmy)
        {
            if (allArmyControlList.Contains(curDeadArmy))
            {
                curDeadArmy.destroySignal -= RemoveArmyUpdateFunction;
                allArmyControlList.Remove(curDeadArmy);
            }
            else
            {
                JNDebugger.Debugger.LogError(" !Contains " + curDeadArmy.name);
            }
        }

        #endregion

        #region 更新渲染顺序

        /// <summary>
        /// Runs once the accumulated time passes 0.3 s, then resets to 0 and drops any overshoot.
        /// Living units sorted by descending y get ranks from 0, so heights 5, 2 and -1 get 0, 1
        /// and 2. Dying units are ranked separately from 0 with the dead flag set.
        /// </summary>
        private void UpdateOrder()
        {
            if ((this.timer += Time.deltaTime) > 0.3f)
            {
                this.timer = 0f;
                NormalControl[] array2 = Enumerable.ToArray<NormalControl>(Enumerable.OrderByDescending<NormalControl, float>(this.normalList, (NormalControl t) => t.transform.position.y));
                int i = 0;
                while (array2 != null && i < array2.Length)
                {
                    if (array2[i] != null)
                    {
                        array2[i].UpdateView(false, i);
                    }
                    i++;
                }

                this.readyDeadNormalList = Enumerable.ToList<NormalControl>(Enumerable.OrderByDescending<NormalControl, float>(this.readyDeadNormalList, (NormalControl t) => t.transform.position.y));
                int j = 0;
                while (this.readyDeadNormalList != null && j < this.readyDeadNormalList.Count)
                {
                    if (this.readyDeadNormalList[j] != null)
                    {
                        this.readyDeadNormalList[j].UpdateView(true, j);
                    }
                    j++;
                }
            }
        }
        /// <summary>
        /// Subscribing RemoveUpdateFunction moves the unit into the dying list when it is
        /// destroyed.
        /// </summary>
        public void AddUpdateFunction(NormalControl normalControl)
        {
            if (!normalList.Contains(normalControl))
            {
                normalList.Add(normalControl);
                GameTools.AddDelegate(ref normalControl.destroySignal,RemoveUpdateFunction, "RemoveUpdateFunction", GetType());
            }
            else
            {
                JNDebugger.Debugger.LogError("aleady Contains" + normalControl.name);
            }
        }
        /// <summary>
        /// A destroyed unit leaves normalList and joins readyDeadNormalList, and stays there until
        /// its reallyDestroySignal fires.
        /// </summary>
        public void RemoveUpdateFunction(NormalControl normalControl)
        {
            if (normalList.Contains(normalControl))
            {
                normalControl.destroySignal -= RemoveUpdateFunction;
                normalList.Remove(normalControl);
                if (!readyDeadNormalList.Contains(normalControl))
                {
                    readyDeadNormalList.Add(normalControl);
                    normalControl.reallyDestroySignal += ReallyRemoveUpdateFunction;
                }
                else
                {
                    JNDebugger.Debugger.LogError("aleady Contains" + normalControl.name);
                }
            }
            else
            {
                JNDebugger.Debugger.LogError("aleady !Contains" + normalControl.name);
            }
        }
        /// <summary>
        /// Final removal from the dying list, after which UpdateOrder no longer touches the unit.
        /// </summary>
        public void ReallyRemoveUpdateFunction(NormalControl normalControl)
        {
            if (readyDeadNormalList.Contains(normalControl))
            {
                normalControl.reallyDestroySignal -= ReallyRemoveUpdateFunction;
                readyDeadNormalList.Remove(normalControl);
            }
            else
            {
                JNDebugger.Debugger.LogError("aleady !Contains" + normalControl.name);
            }
        }

        /// <summary>
        /// 获得人数最密集点。
        /// </summary>
        /// <param name="selfSideType">己方阵营</param>
        /// <param name="choseEnemy">点击选择是否点击对方阵营</param>
        /// <returns></returns>
        public Vector3? Get_DensestPos(SideType selfSideType, bool choseEnemy)
        {

            SideControl thisSide = !choseEnemy ? sides[(int)selfSideType] : sides[1 - (int)selfSideType];
            List < ArmyControlV2 > armys = thisSide.allArmyList;
            List<HeroControl> heros = new List<HeroControl>();
            foreach (var army in armys)
            {
                if (army.heroControl != null && army.heroControl.curStateID !=NormalControlStateID.deadState)
                {
                    heros.Add(army.heroControl);
                }
            }
            if (heros.Count > 0)
            {
                return calDensestPos(heros);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Ends the level with oneSideLose only if no side has died yet and the level is not
        /// already in its end state.
        /// </summary>
        public void StartGameOverSignal(SideType curDeadSideType)
        {
            if (!hasOneSideDead)
            {
                if (CurLevelManager.current.curLevelState != CurLevelState.end)
                {
                    hasOneSideDead = true;
                    CurLevelManager.current.SwitchState(CurLevelState.end, CurLevelManager.ToEndSource.oneSideLose);
                }

            }
        }
        #region private
        /// <summary>
        /// Returns the position of the hero whose summed squared distance to the others is
        /// smallest, not a centroid; on a tie the earlier index wins. For heroes at x = 0, 1 and 10
        /// the sums are 101, 82 and 181, so the hero at x = 1 is chosen. The list must be
        /// non-empty, which Get_DensestPos ensures.
        /// </summary>
        private Vector3 calDensestPos(List<HeroControl> units)
        {
            float shortestDistance = getSummaryDistacne(units[0], units);
            int shortestIndex = 0;
            for (int i = 1; i < units.Count; i++)
            {
                float tempDistacne = getSummaryDistacne(units[i], units);
                if (tempDistacne < shortestDistance)
                {
                    shortestDistance = tempDistacne;
                    shortestIndex = i;
                }
            }
            return units[shortestIndex].transform.position;
        }
        private float getSummaryDistacne(HeroControl curUnit, List<HeroControl> units)
        {
            float distance = 0;
            foreach (HeroControl unit in units)
            {
                // Skips the unit itself by reference.
                if (unit == curUnit)
                    continue;
                distance += Vector3.SqrMagnitude(unit.transform.position - curUnit.transform.position);
            }
            return distance;
        }
        #endregion
    }
}
