/*
 * Runs the three-slot hero selection screen and its match request and cancel cycle with the
 * server. It keeps a scrollable grid of the player's heroes in step with the slot data in
 * CurMorraManager, which the drag scripts fill. Server replies come through GameMain's event
 * dispatcher on listeners added in OnEnable and removed in OnDisable, so replies reach the panel
 * only while it is active. A matched reply copies the opponent's three units into CurMorraManager
 * and switches it to the fight state. The bShowMatchBtn flag is set while a match request is
 * pending and stops Update from showing the match button again.
 */
using UnityEngine;
using System;
using System.IO;
using com.lorlatra.battlemodule;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Screen for the three-hero duel. Awake resets the three left-side slots, each enable asks for
    /// fist info, and the response fills the labels and builds the hero list. Update keeps the match
    /// button in step with how many slots are filled.
    /// </summary>
    public class MorraPanel : MonoBehaviour
    {
        /// <summary>
        /// 定时器
        /// </summary>
        public TimeWarch time;
        /// <summary>
        /// 实例化
        /// </summary>
        public static MorraPanel instance;

        /// <summary>
        ///滑动条
        /// </summary>
        public UIScrollView mScrollView;
        /// <summary>
        ///网格.
        /// </summary>
        public UIGrid mGrid;
        /// <summary>
        /// 返回
        /// </summary>
        public GameObject mBtnBack;
        /// <summary>
        /// 匹配
        /// </summary>
        public GameObject mBtnMatch;
        /// <summary>
        /// 取消匹配
        /// </summary>
        public GameObject mBtnCancel;
        /// <summary>
        /// 英雄位置
        /// </summary>
        public UITexture[] mPosArr;
        /// <summary>
        /// 展示时间
        /// </summary>
        public GameObject goShowTime;
        /// <summary>
        /// 标题文字
        /// </summary>
        public UILabel labTitle;
        /// <summary>
        /// 猜拳数量
        /// </summary>
        public UILabel labMorraCount;
        /// <summary>
        /// 战绩
        /// </summary>
        public UILabel labPerformance;
        /// <summary>
        /// 倒计时
        /// </summary>
        public UILabel labMorraCountDown;
        /// <summary>
        /// 改变提到显示面板
        /// </summary>
        public UILabel labTipText;
        /// <summary>
        /// 每日剩余次数
        /// </summary>
        public UILabel labMorraNums;
        /// <summary>
        /// 规则界面按钮
        /// </summary>
        public GameObject mBtnRule;
        /// <summary>
        /// 取消规则界面按钮
        /// </summary>
        public GameObject mBtnCancelRule;
        /// <summary>
        /// 规则界面
        /// </summary>
        public GameObject goRulePanel;

        /// <summary>
        /// Background object that is hidden on enable and shown only at the end of InitView, so it
        /// appears once fist info has arrived and the list is built.
        /// </summary>
        public GameObject goBgCG;
        /// <summary>
        /// 英雄列表
        /// </summary>
        private List<MorraScene_HeroGrid> heroGirds = new List<MorraScene_HeroGrid>();
        /// <summary>
        /// 是否显示侧比赛按钮
        /// </summary>
        private bool bShowMatchBtn;
        /// <summary>
        /// 猜拳数目
        /// </summary>
        private int fistNum;

        /// <summary>
        /// 战斗界面数据
        /// </summary>
        public ReadyFightModel readyFightModel
        {
            // Read through on every access, so it reflects GameMain's current shared fight data
            // instead of a cached reference.
            get { return GameMain.Instance.dataPool.shareFightData.readyFightModel; }
        }

        void Awake()
        {
            // Static handle that the drag and grid scripts use to call back into this panel; the
            // most recent Awake sets it.
            instance = this;
            // The three left-side slots are reset after Init, so Update counts no filled slots
            // until heroes are dropped in; slot indices 0 to 2 are also used to index mPosArr.
            Singleton<CurMorraManager>.Instance.Init();
            for (int i = 0; i < 3; i++)
            {
                Singleton<CurMorraManager>.Instance.SetInitializePKData(i);
            }
        }

        void OnDisable()
        {
            // Removing the listeners pairs them with OnEnable, so a disabled panel no longer
            // reacts to server replies.
            GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GET_FIST_INFO, OnResponseGetFistInfo);
            GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_MATCH_FIST, OnResponseMatchFist);
            // Also returns drag models to the pool and destroys grid children, so the next enable
            // starts from an empty grid.
            ClearPanelData();
        }

        private void OnEnable()
        {
            // Hidden until the fist-info reply triggers InitView.
            goBgCG.SetActive(false);
            bShowMatchBtn = false;
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GET_FIST_INFO, OnResponseGetFistInfo);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_MATCH_FIST, OnResponseMatchFist);
            // Sent after both listeners are added, so the reply cannot arrive before
            // OnResponseGetFistInfo is registered.
            SendGetFistInfoMessage();
        }

        /// <summary>
        /// 接受匹配
        /// </summary>
        /// <param name="arg"></param>
        private void OnResponseMatchFist(object arg)
        {
            // The dispatcher passes the raw reply bytes, which protobuf-net decodes into the
            // response type.
            byte[] bytes = (byte[])arg;
            Stream stream = new MemoryStream(bytes);
            MatchFistResponse proto = ProtoBuf.Serializer.Deserialize<MatchFistResponse>(stream);

            // Any other result leaves the panel as it is; only a successful match stores the
            // opponent and moves on.
            if (proto.result == RelaxResult.RELAX_FIST_MATCHED)
            {
                /// 保存对手信息
                Singleton<CurMorraManager>.Instance.pkOppositeData.name = proto.fister.name;
                // A new list replaces any units left from an earlier match, so this match's three
                // are the only ones held.
                Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix = new List<MorraMatrixUnit>();

                // Indices 0 to 2 of the reply's units are read directly, one per opponent slot.
                for (int i = 0; i < 3; i++)
                {
                    MorraMatrixUnit unit = new MorraMatrixUnit();
                    unit.soulId = proto.fister.unit[i].soulId;
                    unit.pos = proto.fister.unit[i].pos;
                    unit.level = proto.fister.unit[i].level;
                    unit.quality = proto.fister.unit[i].quality;
                
                    // The reply carries no hero name, so it is looked up in the static hero config
                    // by soulId.
                    ConfigHeroVo cfgHeroVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t => t.id == unit.soulId);
                    unit.heroName = cfgHeroVo.name;
                    Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix.Add(unit);
                }

                // The grid and drag models are cleared before CurMorraManager switches to the
                // fight state.
                ClearPanelData();
                Singleton<CurMorraManager>.Instance.SwitchState(CurLevelState.fight);
            }
        }

        /// <summary>
        /// 发送获取猜拳信息
        /// </summary>
        private void SendGetFistInfoMessage()
        {
            GetFistInfoPacket proto = new GetFistInfoPacket();
            GameMain.Instance.Send(proto);
        }

        /// <summary>
        /// 获取猜拳信息
        /// </summary>
        /// <param name="arg"></param>
        public void OnResponseGetFistInfo(object arg)
        {
            byte[] bytes = (byte[])arg;
            Stream stream = new MemoryStream(bytes);
            GetFistInfoResponse proto = ProtoBuf.Serializer.Deserialize<GetFistInfoResponse>(stream);

            // The fist count and title come from the cached role model, not from this reply; the
            // title is looked up from fist_money_max.
            labMorraCount.text = Singleton<DataPool>.Instance.roleModel.fist_money.ToString();
            labTitle.text = Singleton<StaticDataPool>.Instance.configFistTitlePool
                .GetFistTitleVo(Singleton<DataPool>.Instance.roleModel.fist_money_max);
            // Builds one "wins/equal/fails" string, for example 5, 2 and 3 give "5/2/3", and
            // passes it to GameTools as a one-element array.
            labPerformance.text =
                GameTools.GetArrStringToString(new string[]
                {
                    proto.wins.ToString() + "/" + proto.equal.ToString() + "/" + proto.fails.ToString()
                });
            // Stored so that OnMatch can refuse to start a match once no attempts remain.
            fistNum = proto.fist_num;
            labMorraNums.text = proto.fist_num.ToString();
            // InitView rebuilds the hero grid, so each reply replaces the list that was shown
            // before.
            InitView();
        }

        void Update()
        {
            // Polled every frame, it counts the slots whose dbID is not -1, the value this code
            // uses for an empty slot.
            int selectNum = 0;
            for (int i = 0; i < 3; i++)
            {
                PkData data = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(i);
                if (data.dbID != -1)
                {
                    selectNum++;
                }
            }

            // All three filled hides the tip and shows the match button unless a request is
            // pending. With two filled, for example, the tip stays visible and the match button
            // stays hidden.
            if (selectNum == 3)
            {
                labTipText.gameObject.SetActive(false);
                if (!bShowMatchBtn)
                {
                    mBtnMatch.SetActive(true);
                }
            }
            else
            {
                labTipText.gameObject.SetActive(true);
                mBtnMatch.SetActive(false);
            }

            // Applied again every frame because heroes dropped into slots bring new MeshRenderer
            // children.
            ChangeHeroLayer();
        }

        /// <summary>
        /// 改变英雄层级
        /// </summary>
        private void ChangeHeroLayer()
        {
            // Mesh children of slot 0 get sorting order 1 and those of every other slot get order
            // 2 on the Default layer, so slot 0's model draws behind the others.
            for (int i = 0; i < mPosArr.Length; i++)
            {
                Transform tfm = mPosArr[i].transform;
                for (int j = 0; j < tfm.childCount; j++)
                {
                    GameObject go = tfm.GetChild(j).gameObject;
                    MeshRenderer mesh = go.GetComponent<MeshRenderer>();
                    if (mesh != null)
                    {
                        mesh.sortingLayerName = SortingLayerName.Default.ToString();
                        if (i == 0)
                        {
                            mesh.sortingOrder = 1;
                        }
                        else
                        {
                            mesh.sortingOrder = 2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 按钮回调
        /// </summary>
        /// <param name="goObj"></param>
        void BtnClick(GameObject goObj)
        {
            switch (goObj.name)
            {
                case "fanghuiB":
                    break;
            }
        }

        /// <summary>
        /// 英雄排序比较
        /// </summary>
        /// <param name="smL"></param>
        /// <param name="smR"></param>
        /// <returns></returns>
        int Order(SoulModel smL, SoulModel smR)
        {
            //排序修改.
            if (smL.cacheSoul.level > smR.cacheSoul.level)
            {
                // Higher level sorts first: a level 30 hero compared with a level 25 hero returns
                // -1 and is placed ahead.
                return -1;
            }
            else if (smL.cacheSoul.level < smR.cacheSoul.level)
            {
                return 1;
            }
            // Equal levels fall back to quality, with the higher quality first.
            if (smL.cacheSoul.quality > smR.cacheSoul.quality)
            {
                return -1;
            }
            else if (smL.cacheSoul.quality < smR.cacheSoul.quality)
            {
                return 1;
            }

            if (smL.heroVo.id > smR.heroVo.id)
            {
                return 1;
            }
            else if (smL.heroVo.id < smR.heroVo.id)
            {
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// 更新参加匹遬战斗模块显示
        /// </summary>
        public void InitView()
        {
            // Resets the buttons and overlays to the idle layout; the match button comes back only
            // through Update once three slots are filled.
            mBtnMatch.SetActive(false);
            mBtnCancel.SetActive(false);
            goShowTime.SetActive(false);
            goRulePanel.SetActive(false);
            UpdateShowHeroIcon();
            goBgCG.SetActive(true);
        }

        /// <summary>
        ///更新英雄列表.
        /// </summary>
        private void UpdateShowHeroIcon()
        {
            // Old grid entries and drag models are removed first, so the rebuilt list holds no
            // duplicates.
            ClearPanelData();

            // 收集英雄数据
            List<GameTools. ModelData> modelDatas = new List<GameTools.ModelData>();
            // Builds one entry per owned hero, keyed by soulId. Level and quality come from the
            // cached soul record so the sort can use them.
            foreach (var node in GameMain.Instance.dataPool.herosDic)
            {
                GameTools.ModelData data = new GameTools.ModelData();
                data.id = node.Value.soulId;
                data.power = Formula.GetSoulBattlePower(node.Value.id);
                CacheSoul soul = GameTools.GetCacheHasHero(node.Value.soulId);
                data.level = soul.level;
                data.quality = soul.quality;
                modelDatas.Add(data);
            }
            // The grid shows heroes in the order GameTools.SoulOrder gives.
            modelDatas.Sort(GameTools.SoulOrder);
            for (int i = 0; i < modelDatas.Count; i++)
            {

                // The stored id is a soulId; SpawnHeroIcon resolves it to the cached soul and
                // records soul.id as the grid entry's dbId.
                long dbId = modelDatas[i].id;
                MorraScene_HeroGrid sceneHeroIcon = SpawnHeroIcon(mGrid, dbId);
                heroGirds.Add(sceneHeroIcon);
            }
            // The coroutine runs on GameMain and lays out the grid again at end of frame, after
            // the new children exist; the Reposition call below handles the current frame.
            GameMain.Instance.StartCoroutine(GridReSort());
            // release heroList
            modelDatas.Clear();
            mGrid.Reposition();
        }

        /// <summary>
        /// 清理猜拳数据
        /// </summary>
        void ClearPanelData()
        {
            // Drag models go back to the pool, then grid children are destroyed; heroGirds is
            // cleared last because the loop reads it.
            Singleton<MorradragHeroPool>.Instance.ClearModel();
            for (int i = 0; i < heroGirds.Count; i++)
            {
                Singleton<CurMorraManager>.Instance.ClearAllChildren(heroGirds[i].gameObject);
            }
            Singleton<CurMorraManager>.Instance.ClearAllChildren(mGrid.gameObject);
            heroGirds.Clear();
        }

        /// <summary>
        /// 更新匹配信息
        /// </summary>
        void SendMatchMessage()
        {

            MatchFistPacket proto = new MatchFistPacket();

            // Type 0 asks for a match, with the three slot dbIDs joined by commas in slot order,
            // for example "101,205,330". SendCancelMatchMessage sends type 1.
            proto.data.type = 0;
            proto.data.matrix = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(0).dbID.ToString() + "," +
                                   Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(1).dbID.ToString() + "," +
                                   Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(2).dbID.ToString();
            GameMain.Instance.Send(proto);
        }

        void SendCancelMatchMessage()
        {

            MatchFistPacket proto = new MatchFistPacket();

            proto.data.type = 1;
            GameMain.Instance.Send(proto);
        }

        /// <summary>
        /// 取消匹配
        /// </summary>
        public void OnCancelMatch()
        {
            // Cancelling restores the idle layout and re-enables the slot colliders, so the lineup
            // can be changed again.
            SendCancelMatchMessage();
            mBtnCancel.SetActive(false);
            mBtnMatch.SetActive(true);
            goShowTime.SetActive(false);
            time.enabled = false;
            bShowMatchBtn = false;
            ChangeHeroPosBoxCollider(true);
        }

        void ChangeHeroPosBoxCollider(bool state)
        {
            //英雄位置
            for (int i = 0; i < mPosArr.Length; i++)
            {
                BoxCollider b = mPosArr[i].transform.GetComponent<BoxCollider>();
                if (b != null)
                {
                    b.enabled = state;
                }
            }
        }

        /// <summary>
        /// 开始比赛
        /// </summary>
        public void OnMatch()
        {
            // With no attempts left, a tip is shown and nothing is sent.
            if (fistNum <= 0)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(175), 0f, false);
                return;
            }
            //发送匹配信息
            SendMatchMessage();
            goShowTime.SetActive(true);
            time.enabled = true;
            // After an interval of 60 the timer calls TimeEnd, which restores the idle layout
            // locally without sending a cancel.
            time.SetIntervalTime(60, TimeEnd);
            mBtnCancel.SetActive(true);
            mBtnMatch.SetActive(false);
            // Marks the request as pending, so Update keeps the match button hidden while the
            // cancel button shows.
            bShowMatchBtn = true;
            // Slot colliders are disabled, so heroes cannot be dropped on the slots while the
            // request is pending.
            ChangeHeroPosBoxCollider(false);
        }

        /// <summary>
        /// 打开规则界面
        /// </summary>
        public void OnBtnRuleCallBack()
        {
            goRulePanel.SetActive(true);
        }

        /// <summary>
        /// 关闭规则界面
        /// </summary>
        public void OnBtnRuleCancelCallBack()
        {
            goRulePanel.SetActive(false);
        }

        /// <summary>
        /// 时间到,重置按钮
        /// </summary>
        void TimeEnd()
        {
            mBtnCancel.SetActive(false);
            mBtnMatch.SetActive(true);
            goShowTime.SetActive(false);
            time.enabled = false;
            bShowMatchBtn = false;
            ChangeHeroPosBoxCollider(true);
        }

        /// <summary>
        /// 返回按钮回调
        /// </summary>
        public void OnBtnReturn()
        {
            // Leaving cancels any pending match, resets the controls, closes the panel and tears
            // down CurMorraManager's state.
            SendCancelMatchMessage();
            mBtnCancel.SetActive(false);
            mBtnMatch.SetActive(false);
            goShowTime.SetActive(false);
            time.enabled = false;
            bShowMatchBtn = false;
            ChangeHeroPosBoxCollider(true);
            GameTools.ClosePanelIDManage(PANEL_ID.MORRAPANEL);
            Singleton<CurMorraManager>.Instance.Destory();
        }

        /// <summary>
        /// 筛选英雄
        /// </summary>
        /// <param name="dbId"></param>
        /// <param name="setActive"></param>
        public void UpdateSelectHeroList(long dbId, bool setActive)
        {
            string tip = null;
            if (setActive)
            {
                tip = string.Format("增加英雄 id为 {0}", dbId);
            }
            else
            {
                tip = string.Format("释放英雄 id为 {0}", dbId);
            }
            JNDebugger.Debugger.Log(tip);
            // A grid entry is hidden, not destroyed, while its hero sits in a slot, and shown
            // again when the hero leaves. A dbId with no entry changes nothing. Layout is redone
            // at end of frame.
            MorraScene_HeroGrid hero = heroGirds.FirstOrDefault(x => x.dbId == dbId);
            if (hero)
            {
                hero.gameObject.SetActive(setActive);
                GameMain.Instance.StartCoroutine(GridReSort());
            }
        }

        /// <summary>
        ///生成英雄按钮.
        /// </summary>
        /// <param name="skillsGrid">父节点.</param>
        /// <param name="soulId">英雄.</param>
        public MorraScene_HeroGrid SpawnHeroIcon(UIGrid skillsGrid, long soulId)
        {
            // Each grid item is built from the ReadyFightScene_HeroGrid prefab under the battle
            // prefab path.
            string innerUrl = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;

            CacheSoul soul = GameTools.GetCacheHasHero(soulId);
            ConfigHeroVo cfgVo = GameTools.GetCfgHero(soulId);
            GameObject heroGo = GameTools.AddChild(skillsGrid.gameObject, innerUrl);

            heroGo.name = soul.id + " : " + soul.soulId + " :  " + cfgVo.name;

            heroGo.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
            heroGo.GetComponent<UIDragScrollView>().enabled = true;

            HeroFramePanel panel = heroGo.GetComponent<HeroFramePanel>();
            panel.SetViewType(HeroFramePanel.ViewType.Type5);
            panel.SetViewDate(soul);
            // The component is added at runtime. Its dbId is the cached soul's id, while heroID
            // keeps the soulId passed in, cast to int.
            MorraScene_HeroGrid heroGrid = heroGo.AddComponent<MorraScene_HeroGrid>();

            heroGrid.dbId = soul.id;
            heroGrid.pkData = new PkData();
            heroGrid.pkData.dbID = soul.id;
            heroGrid.pkData.heroID = (int)soulId;
            heroGrid.pkData.heroName = cfgVo.name;
            return heroGrid;
        } 

        IEnumerator GridReSort(Callback callBack = null)
        {
            // Waits for end of frame so that children added or hidden this frame are counted,
            // repositions, and also sets repositionNow for UIGrid's own update; the optional
            // callback runs one frame later.
            yield return new WaitForEndOfFrame();
            mGrid.Reposition();
            mGrid.repositionNow = true;
            yield return new WaitForEndOfFrame();
            if (callBack != null)
            {
                callBack();
            }
        }
    }
}
