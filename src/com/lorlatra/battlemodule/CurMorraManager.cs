/*
 * Holds the client state for a rock-paper-scissors hero fight: the two thrown hands, the round
 * state, the attack or defend choice and three hero slots the player drags in. SwitchState opens
 * the fight panel, closes it and resets, and RestMorra returns both hero indexes to Hero1 and goes
 * back to ready. Init must run before the slot methods, since it creates the three PkData objects
 * they write into; it also adds a directional light when the scene has none named onlyLight, which
 * Destory later removes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using JNDebugger;

namespace com.lorlatra.battlemodule
{
    ///对战英雄
    public class MorraMatrixUnit
    {
        public int soulId;
        public int pos;
        public int level;
        public int quality;
        public string heroName;
    }

    ///对战信息的数据结构
    public class MorraData
    {
        public string name;
        public List<MorraMatrixUnit> morraMatrix;
    }

    /// <summary>
    /// A slot holding -1 in dbID and heroID with a null name is empty, as set by Init and
    /// SetInitializePKData.
    /// </summary>
    public class PkData
    {
        public long dbID;
        public int heroID;
        public string heroName;
    }
    ///当前猜拳的管理  包括战斗阶数等等
    public class CurMorraManager : Singleton<CurMorraManager>
    {
        #region 时间定义
        public const float fReadyGoTime = 1f;
        public const float fResultRoundTime = 1.3f;
        public const float fDeadPlayTime = 0.3f;
        public const float fRoundEqualTime = 1.5f;
        public const float fMorraPlayTime = 2f;
        public const float fBaoYiPlayTime = 3f;
        #endregion


        #region 战斗阶段定义
        public const int nPosMax = 3;			//玩家英雄出场3个

        #endregion


        private GameObject GameObjectLight;			//光源
        private MORRA nLeftMorra;					//左边玩家猜拳
        private MORRA nRightMorra;					//右边玩家猜拳

        public ROUND round;							//每一局状态
        public List<DateTime> morraDateTime = new List<DateTime>();

        public MORRA_HERO_INDEX nMyId;				//我方玩家猜拳的英雄
        public MORRA_HERO_INDEX nOppositeId;		//PVP对方玩家右英雄 猜拳

        /// <summary>
        /// Sized to nPosMax, but every slot stays null until Init fills it.
        /// </summary>
        private PkData[] pkData = new PkData[3];		///战斗拖拽 英雄数量定为3

        public CurLevelState curLevelState;				///当前的战斗状态
        public MorraData pkOppositeData = new MorraData();
        #region 猜拳的动画表现相关

        public MORRA_ATTACK_TYPE bAttackType = MORRA_ATTACK_TYPE.MorraNone;

        #endregion

        #region 一屏战斗层的流程

        //开始战斗 ui逻辑和流程控制
        public void SwitchState(CurLevelState curNewLevelState, params object[] args)
        {
            // Only three states act: ready clears the round, fight opens the morra panel, and end
            // closes it and resets through RestMorra, which re-enters here with ready; other
            // states and args are ignored.
            switch (curNewLevelState)
            {
                //准备状态 显示最上层的状态 确定状态可以拖拽英雄上场
                case CurLevelState.ready:
                    {
                        round = ROUND.None;
                        break;
                    }
                case CurLevelState.fight:
                    {
                        GameTools.OpenPanelIDManage(PANEL_ID.MainScene_MORRAPKPANEL);
                        break;
                    }
                case CurLevelState.end:
                    {
                        GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MORRAPKPANEL);
                        RestMorra();
                        break;
                    }
                default:
                    break;
            }
        }

        #endregion

        #region 初始化和垃圾内存回收


        /// <summary>
        /// Puts every slot in its empty state and resets the round and both hero indexes. The light
        /// is created only when no object named onlyLight exists, so repeated calls do not add more
        /// lights.
        /// </summary>
        public void Init()
        {
            //场景生成灯光
            GameObject lightObject = GameObject.Find("onlyLight");
            if (lightObject == null)
            {

                GameObjectLight = new GameObject("onlyLight");
                Light l = GameObjectLight.AddComponent<Light>();
                l.type = LightType.Directional;
                l.intensity = 1f;
            }

            for (int i = 0; i < nPosMax; i++)
            {
                pkData[i] = new PkData();
                pkData[i].dbID = -1;
                pkData[i].heroID = -1;
                pkData[i].heroName = null;

            }
            round = ROUND.None;
            RestMorra();
        }

        /// <summary>
        /// Unloads unused assets and destroys the object named onlyLight, whether Init created it
        /// or not.
        /// </summary>
        public void Destory()		//内存回收
        {
            Resources.UnloadUnusedAssets();
            GameObject lightObject = GameObject.Find("onlyLight");
            if (lightObject != null)
            {
                NGUITools.Destroy(lightObject);
            }
        }

        #endregion

        #region 猜拳的计算逻辑处理
        //计算猜拳得胜者
        public bool GetMorraResult(int own, int opposite)
        {
            // With 1 fist, 2 cloth, 3 scissors, a difference of -1 or 2 means the player loses.
            // Every other difference counts as a win, ties included.
            int r = own - opposite;

            // Examples: own 1, opposite 2 gives -1, fist loses to cloth; own 3, opposite 1 gives
            // 2, scissors lose to fist; own 1, opposite 3 gives -2, a win.
            if (r == -1 || r == 2)		//1石头 2布 3剪刀
            {
                return false;				//玩家1 失败
            }
            else
            {
                return true;				//玩家1 胜利  当前状态玩家1生成的 逻辑是玩家1>玩家2
            }
        }

        //重置玩家1跟玩家2左右两边英雄的行为  重置玩家1 2 的猜变量
        private void RestMorra()
        {
            // Both sides go back to the first hero before the state returns to ready.
            nMyId = MORRA_HERO_INDEX.Hero1;
            nOppositeId = MORRA_HERO_INDEX.Hero1;
            SwitchState(CurLevelState.ready);
        }

        #endregion
        #region 猜拳结果

        public MORRA LeftMorra
        {
            get { return nLeftMorra; }
        }


        public MORRA RightMotta
        {
            get { return nRightMorra; }
        }


        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="nLeft">左</param>
        /// <param name="nRight">右</param>
        public void SetMorraValue(int nLeft, int nRight)
        {
            // The ints are cast with no range check, and LeftMorra and RightMotta return whatever
            // is stored here.
            nLeftMorra = (MORRA)nLeft;
            nRightMorra = (MORRA)nRight;
        }

        #endregion

        /// <summary>
        /// Destroys each child, then detaches them all so childCount reads zero at once whether or
        /// not the destroyed objects are gone yet; a null object is ignored.
        /// </summary>
        public void ClearAllChildren(GameObject obj)
        {
            if (obj == null)
            {
                return;
            }
            for (int i = 0; i < obj.transform.childCount; ++i)
            {
                NGUITools.Destroy(obj.transform.GetChild(i).gameObject);
            }
            obj.transform.DetachChildren();
        }

        #region 设置英雄战斗布阵节点
        /// <summary>
        /// 拖拽英雄的索引值 范围0-3 
        /// 拖拽数据 英雄实例+英雄id+英雄英雄名字
        /// 设置战斗节点的英雄信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="data"></param>
        public void SetPkLeftPlayerData(int index, PkData data)
        {
            // Valid slots are 0 to nPosMax - 1 (0–2); out-of-range indexes are logged and ignored.
            // Fields are copied into the existing slot object, so the caller's PkData is not
            // stored.
            if (index < 0 || index >= nPosMax)
            {
                Debugger.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);
                return;
            }

            pkData[index].dbID = data.dbID;
            string str = string.Format("Set1111111111111111111111111111111111pkData[{0}].dbID = {1};",index, data.dbID);
            Debugger .Log (str);
            pkData[index].heroID = data.heroID;
            pkData[index].heroName = data.heroName;
        }
        /// <summary>
        /// 得到战斗节点的英雄信息
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public PkData GetPkLeftPlayerData(int index)
        {
            if (index < 0 || index >= nPosMax)
            {
                Debugger.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);
                return null;
            }

            return pkData[index];
        }

        /// <summary>
        /// Returns the internal array itself, so callers see and can change the live slots.
        /// </summary>
        public PkData[] GetPKData()
        {
            return pkData;
        }
        /// <summary>
        /// 将数组中的索引值 index 值的英雄信息重置没有某一个索引的英雄
        /// </summary>
        /// <param name="index"></param>
        public void SetInitializePKData(int index)
        {
            // This method has no range check, so index must be 0–2.
            pkData[index].dbID = -1;
            pkData[index].heroID = -1;
            pkData[index].heroName = null;
        }
        #endregion


    }
}
