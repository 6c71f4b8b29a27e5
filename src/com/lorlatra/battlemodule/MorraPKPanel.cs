/*
 * Drives a three-versus-three morra duel view: Awake fills both sides' hero data from
 * CurMorraManager and Start builds the matching icon rows, then OnEnable sends the first fight
 * request after one second. Each RESPONSE_FIST round reply stores the two fingers, resets the
 * stage and spawns the current fighters' portraits and 3D models, picked by the manager's nMyId
 * and nOppositeId; PlayLiHuiFinish later swaps the portraits for the models and reopens the morra
 * panel. When UpdateMorraResult reports the outcome, OnUpdateMorraResult plays attack, defense and
 * death animations whose completions advance the ids, update the scores and hide defeated icons.
 * RoundFinish or RoundDogfallFinish then requests the next round, and an end reply compares the
 * ids to pick the win, draw or lose tip.
 */
using System;
using System.Collections;
using com.torlebex.xxjn.proto;
using Events.EventArgs;
using JNDebugger;
using ProtoBuf;
using Spine;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Both sides are fixed at three heroes: the icon and data arrays have three slots and the
    /// setup loops run 0 to 2, so both source line-ups must hold at least three entries.
    /// </summary>
    public class MorraPKPanel : MonoBehaviour
    {
        /// <summary>
        /// Rows that Start fills with three hero frames each, left for the local role and right for
        /// the opponent.
        /// </summary>
        public UIGrid gridL;
        public UIGrid gridR;

        #region -- pk显示区的gameobject --

        /// <summary>
        /// Portrait containers; RestRoundData shows them for each round, and PlayOver hides them
        /// and clears the children of their first child.
        /// </summary>
        public GameObject goLiHuiL;
        public GameObject goLiHuiR;

        /// <summary>
        /// Played forward when a round's fighters spawn and rewound in RestRoundData.
        /// </summary>
        public TweenTransform tweenLeft;
        public TweenTransform tweenRight;

        /// <summary>
        /// Parents of the 3D hero models; they are shown for the result animations and hidden again
        /// once the morra panel reopens in PlayOver.
        /// </summary>
        public GameObject heroPosLeft;
        public GameObject heroPosRight;

        /// <summary>
        /// Shown with the defeated hero's break portrait when a death animation completes; each
        /// needs a child named LiHuiBreak, which RestRoundData looks up without a null check.
        /// </summary>
        public GameObject heroPosBaoYiL;
        public GameObject heroPosBaoYiR;

        /// <summary>
        /// OnBtnReturn hides the win and lose objects; the equal one is not touched in this class.
        /// </summary>
        public GameObject goResultWIn;
        public GameObject goResultLose;
        public GameObject goResultEqual;

        /// <summary>
        /// Shown during defense animations and hidden by RoundFinish and RoundDogfallFinish.
        /// </summary>
        public GameObject goShieldLeft;
        public GameObject goShieldRight;

        public UILabel labLeftPlayerName;
        public UILabel labRightPlayerName;

        /// <summary>
        /// Round outcome banners, all hidden at the start of each RESPONSE_FIST reply.
        /// </summary>
        public GameObject goRoundWin;
        public GameObject goRoundLose;
        public GameObject goRoundEqual;

        /// <summary>
        /// The left label shows nOppositeId and the right label shows nMyId, so each side displays
        /// how many of the other side's heroes have fallen.
        /// </summary>
        public UILabel labLeftFraction;
        public UILabel labRightFraction;
        #endregion

        /// <summary>
        /// Assigned outside this class; PlayOver destroys the views of the left and right units.
        /// </summary>
        public LiHuiShowUnit showUnitBaoYi = null;
        public LiHuiShowUnit showUnitL = null;
        public LiHuiShowUnit showUnitR = null;

        /// <summary>
        /// Slots are indexed by fighter index: the current fighter's icon is enlarged to 1.2 and a
        /// defeated one is hidden.
        /// </summary>
        HeroFramePanel[] liftHeroIcon = new HeroFramePanel[3];
        HeroFramePanel[] rightHeroIcon = new HeroFramePanel[3];
        /// <summary>
        /// Left data comes from the manager's own line-up; right data is built in Awake from the
        /// opponent's matrix and carries only hero id and name.
        /// </summary>
        PkData[] pkDataL = null;
        PkData[] pkDataR = new PkData[3];

        /// <summary>
        /// Reset to zero in RestRoundData and incremented each time a left icon is hidden after a
        /// loss.
        /// </summary>
        int nResult;

        /// <summary>
        /// Current round's model roots from AddHeroModelToPos and the Spine objects under their
        /// graphic child; replaced on each round reply.
        /// </summary>
        GameObject leftHero = null;
        GameObject rightHero = null;
        GameObject leftHeroAnim = null;
        GameObject rightHeroAnim = null;

        void Awake()
        {
            labLeftFraction.text = "0";
            labRightFraction.text = "0";

            // The left side is always the local role and the right side the opponent stored in the
            // manager, which must be set before this panel wakes.
            labLeftPlayerName.text = GameMain.Instance.dataPool.roleModel.nickname;
            labRightPlayerName.text = Singleton<CurMorraManager>.Instance.pkOppositeData.name;

            pkDataL = Singleton<CurMorraManager>.Instance.GetPKData();
            // Only the first three matrix entries are copied, one per fighter slot.
            for (int i = 0; i < 3; i++)
            {
                pkDataR[i] = new PkData();
                pkDataR[i].heroID = Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix[i].soulId;
                pkDataR[i].heroName = Singleton<CurMorraManager>.Instance.pkOppositeData.morraMatrix[i].heroName;
            }
        }

        void Start()
        {
            for (int i = 0; i < 3; i++)
            {
                string strDragHeroPath = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
                // The left frame name comes from the cached soul record, so each left hero id must
                // be in that cache; the right side uses the config record instead.
                com.torlebex.xxjn.proto.CacheSoul cs = GameTools.GetCacheHasHero(pkDataL[i].heroID);
                ConfigHeroVo cvHero = GameTools.GetCfgHero(pkDataL[i].heroID);
                GameObject goHero = GameTools.AddChild(gridL.gameObject, strDragHeroPath);
                goHero.name = cs.id + " : " + cs.soulId + " :  " + cvHero.name;
                // The component's gameObject is goHero itself, so this activates the new frame.
                goHero.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
                liftHeroIcon[i] = goHero.GetComponent<HeroFramePanel>();
                liftHeroIcon[i].SetViewType(HeroFramePanel.ViewType.Type4);
                liftHeroIcon[i].SetViewDate(cs.soulId);

                ConfigHeroVo cvHero1 = GameTools.GetCfgHero(pkDataR[i].heroID);
                GameObject goHero1 = GameTools.AddChild(gridR.gameObject, strDragHeroPath);
                goHero1.name = cvHero1.id + " :  :  " + cvHero1.name;
                goHero1.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
                rightHeroIcon[i] = goHero1.GetComponent<HeroFramePanel>();
                rightHeroIcon[i].SetViewType(HeroFramePanel.ViewType.Type4);
                rightHeroIcon[i].SetViewDate(cvHero1.id);
            }
        }

        /// <summary>
        /// Listeners are added here and removed in OnDisable, so packet replies are handled only
        /// while the panel is active.
        /// </summary>
        void OnEnable()
        {
            //开启监听， 监听包回调
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_FIST, OnResposeFist);
            GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ATK_FIST, OnResposeAtkFist);

            Singleton<UIEventHolder>.Instance.UpdateMorraResult += OnUpdateMorraResult;

            // Invoke by name calls SendFightPacket after one second of scaled time.
            Invoke("SendFightPacket", 1f);
        }


        void OnDisable()
        {
            Singleton<UIEventHolder>.Instance.UpdateMorraResult -= OnUpdateMorraResult;
            GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_FIST, OnResposeFist);
            GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_ATK_FIST, OnResposeAtkFist);
        }

        /// <summary>
        /// 发送战斗请求
        /// </summary>
        void SendFightPacket()
        {
            // An empty FistPacket is the round request; replies arrive through RESPONSE_FIST,
            // which OnEnable routes to OnResposeFist.
            FistPacket pt = new FistPacket();
            GameMain.Instance.Send(pt);

            Debugger.Log("-- silent -- -- -- SendFightPacket --- 发送战斗请求协议 --- ");
        }

        /// <summary>
        /// Handles RESPONSE_ATK_FIST: only an RELAX_FIST_ATKED result passes its win value to
        /// OnUpdateRoleInfo; other results are ignored.
        /// </summary>
        void OnResposeAtkFist(object arg)
        {
            // The event argument must be the raw protobuf bytes; any other type throws on this
            // cast.
            byte[] data = (byte[])arg;
            System.IO.Stream ms = new System.IO.MemoryStream(data);
            AtkFistResponse response = Serializer.Deserialize<AtkFistResponse>(ms);

            if (response.result == RelaxResult.RELAX_FIST_ATKED)
            {
                Singleton<UIEventHolder>.Instance.OnUpdateRoleInfo(response.win);
            }
        }

        // response_proto::FistResponse
        void OnResposeFist(object arg)
        {
            // Every reply first hides the break portraits and round banners left from the previous
            // round.
            if (heroPosBaoYiL.activeSelf)
            {
                heroPosBaoYiL.SetActive(false);
            }
            if (heroPosBaoYiR.activeSelf)
            {
                heroPosBaoYiR.SetActive(false);
            }

            goRoundWin.SetActive(false);
            goRoundLose.SetActive(false);
            goRoundEqual.SetActive(false);

            byte[] ptData = (byte[])arg;

            System.IO.Stream ms = new System.IO.MemoryStream(ptData);

            FistResponse fistResponse = Serializer.Deserialize<FistResponse>(ms);

            Debugger.Log("-- silent -- OnResposeFist -- 接受 请求战斗协议 -- ");

            if (fistResponse.result == RelaxResult.RELAX_FIST_ROUND)
            {
                // Stores both fingers in the manager before the stage reset, for the result
                // handling that follows.
                Singleton<CurMorraManager>.Instance.SetMorraValue(fistResponse.finger, fistResponse.fingerDef);
                // Runs before spawning because it calls ClearAllChildren on heroPosLeft and
                // heroPosRight, where the new models are then added.
                RestRoundData();

                // nMyId and nOppositeId select each side's current fighter; for example nMyId 1
                // picks pkDataL[1] and enlarges liftHeroIcon[1] to 1.2, which RestRoundData sets
                // back to 1 next round.
                Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(goLiHuiL, pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId].heroID, UI_LiHui_Source.MorraPkPanel, false);
                liftHeroIcon[(int)Singleton<CurMorraManager>.Instance.nMyId].transform.localScale = new Vector3(1.2f, 1.2f, 1f);
                Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(goLiHuiR, pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId].heroID, UI_LiHui_Source.MorraPkPanel, false);
                rightHeroIcon[(int)Singleton<CurMorraManager>.Instance.nOppositeId].transform.localScale = new Vector3(1.2f, 1.2f, 1f);

                // Models are created inactive and only shown in PlayOver after the portraits
                // finish.
                leftHero = AddHeroModelToPos(pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId], heroPosLeft);
                rightHero = AddHeroModelToPos(pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId], heroPosRight);
                // The models must contain a graphic child, since the animation methods use these
                // fields without null checks.
                leftHeroAnim = AddHeroAnimModel(pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId].heroID, this.leftHero);
                rightHeroAnim = AddHeroAnimModel(pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId].heroID, this.rightHero);
                tweenLeft.PlayForward();
                tweenRight.PlayForward();
            }
            else if (fistResponse.result == RelaxResult.RELAX_FIST_END)
            {
                string resultContent = string.Empty;
                TipsSecretary.TipsSecretaryType gameResultType = TipsSecretary.TipsSecretaryType.tip_morra_pk_win;

                // The ids count heroes lost on each side, so fewer own losses wins: nMyId 1
                // against nOppositeId 3 gives the win tip, and equal counts give the draw tip.
                if (Singleton<CurMorraManager>.Instance.nMyId < Singleton<CurMorraManager>.Instance.nOppositeId)
                {
                    gameResultType = TipsSecretary.TipsSecretaryType.tip_morra_pk_win;
                }
                else if (Singleton<CurMorraManager>.Instance.nMyId == Singleton<CurMorraManager>.Instance.nOppositeId)
                {
                    gameResultType = TipsSecretary.TipsSecretaryType.tip_morra_pk_equal;
                }
                else
                {
                    gameResultType = TipsSecretary.TipsSecretaryType.tip_morra_pk_lose;
                }
                // OnBtnReturn is passed as the tip's callback and ends the level state.
                Singleton<SceneMgr>.Instance.CreateTipsSecretary(gameResultType, OnBtnReturn, new string[] { resultContent });
            }
        }

        /// <summary>
        /// Attaches the Spine model under the hero's graphic child at sorting order 0 on the
        /// Default layer and object layer 5; returns null when there is no graphic child.
        /// </summary>
        GameObject AddHeroAnimModel(int heroId, GameObject heroGO)
        {
            GameObject heroGo = null;
            Transform tf = heroGO.transform.FindChild("graphic");
            if (tf)
            {
                heroGo = Singleton<HeroResUnitPool>.Instance.AddHeroAnimModelGameObject(heroId, tf.gameObject);
                heroGo.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName.Default.ToString();
                heroGo.GetComponent<MeshRenderer>().sortingOrder = 0;
                heroGo.layer = 5; //选中3DUI 为 5 层
            }
            return heroGo;
        }
        /// <summary>
        /// 播放防御动画
        /// </summary>
        /// <param name="hero"></param>
        void PlayDefenseAnimate(GameObject hero, GameObject shield)
        {
            hero.GetComponent<SkeletonAnimation>().loop = false;
            hero.GetComponent<SkeletonAnimation>().AnimationName = "win";
            hero.GetComponent<SkeletonAnimation>().state.Complete += delegate (Spine.AnimationState state, int trackIndex, int loopCount)
            {
                //播放待机动画
                hero.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
            };
            shield.SetActive(true);
        }

        /// <summary>
        /// 播放攻击动画
        /// </summary>
        void playAttack(GameObject go)
        {
            go.GetComponent<SkeletonAnimation>().loop = false;
            SkeletonDataAsset dataAsset = go.GetComponent<SkeletonAnimation>().skeletonDataAsset;
            Spine.SkeletonData skeletonData = dataAsset.GetSkeletonData(false);
            string attackName = null;
            for (int i = 0; i < skeletonData.Animations.Count; i++)
            {
                if (skeletonData.Animations[i].name.IndexOf("Attack") != -1)
                {
                    attackName = skeletonData.Animations[i].name;
                    break;
                }
            }
            go.GetComponent<SkeletonAnimation>().AnimationName = attackName;
            go.GetComponent<SkeletonAnimation>().state.Complete += delegate (Spine.AnimationState state, int trackIndex, int loopCount)
            {
                //播放待机动画
                go.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
            };
        }

        /// <summary>
        /// 播放死亡动画
        /// </summary>
        void PlayDeadAnimateRightHero()
        {
            rightHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
            rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = "dead";

            bool deadRightDone = false;
            rightHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += delegate (Spine.AnimationState state, int trackIndex, int loopCount)
            {
                if (deadRightDone) return;
                deadRightDone = true;
                SetHeroSortingOrderZero(leftHeroAnim);
                SetHeroSortingOrderZero(rightHeroAnim);

                rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

                heroPosBaoYiR.SetActive(true);
                Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(heroPosBaoYiR, pkDataR[(int)Singleton<CurMorraManager>.Instance.nOppositeId].heroID, UI_LiHui_Source.MorraPkPanel_BoYi, true);
                goRoundWin.SetActive(true);
                // RoundFinish waits three seconds so the break portrait and banner stay on screen.
                Invoke("RoundFinish", 3.0f);
                // Example: nOppositeId 0 becomes 1, the left score shows 1, and rightHeroIcon[0],
                // the hero just defeated, is hidden.
                Singleton<CurMorraManager>.Instance.nOppositeId++;
                int nResult = (int)Singleton<CurMorraManager>.Instance.nOppositeId;
                labLeftFraction.text = nResult.ToString();
                if (rightHeroIcon[nResult - 1] != null)
                {
                    rightHeroIcon[nResult - 1].setHide();
                }
            };
        }
        /// <summary>
        /// 播放死亡动画
        /// </summary>
        void PlayDeadAnimateLeftHero()
        {
            leftHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
            leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = "dead";

            bool deadLeftDone = false;
            leftHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += delegate (Spine.AnimationState state, int trackIndex, int loopCount)
            {
                if (deadLeftDone) return;
                deadLeftDone = true;
                SetHeroSortingOrderZero(leftHeroAnim);
                SetHeroSortingOrderZero(rightHeroAnim);

                leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

                heroPosBaoYiL.SetActive(true);
                Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(heroPosBaoYiL, pkDataL[(int)Singleton<CurMorraManager>.Instance.nMyId].heroID, UI_LiHui_Source.MorraPkPanel_BoYi, true);
                goRoundLose.SetActive(true);
                Invoke("RoundFinish", 3.0f);
                Singleton<CurMorraManager>.Instance.nMyId++;
                int nResult = (int)Singleton<CurMorraManager>.Instance.nMyId;
                labRightFraction.text = nResult.ToString();
                if (liftHeroIcon[nResult - 1] != null)
                {
                    liftHeroIcon[nResult - 1].setHide();
                    // The this prefix targets the field; the local nResult above shadows it only
                    // inside this handler.
                    this.nResult++;
                }


            };
        }

        void ShowOrHideHeroPosLeftAndRight(bool state)
        {
            heroPosLeft.SetActive(state);
            heroPosRight.SetActive(state);
        }
        /// <summary>
        /// Closes the morra input panel if it is still visible, shows both models and chooses the
        /// animation sequence from the result, with bAttackType deciding whether the left hero
        /// attacks or defends.
        /// </summary>
        void OnUpdateMorraResult(object sender, MorraResult e)
        {
            /// 强制关闭猜拳, 
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MORRA].isVisable)
            {
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MORRA);
            }

            ShowOrHideHeroPosLeftAndRight(true);

            switch ((MORRA_RESULT)e.IntValue)
            {
                // Win: the left hero acts first, and 0.3 seconds later the right hero's death
                // starts; its completion schedules the next round.
                case MORRA_RESULT.Win:
                    if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraAttack)
                    {
                        playAttack(leftHeroAnim);
                    }
                    else if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                    {
                        PlayDefenseAnimate(leftHeroAnim, goShieldLeft);
                    }
                    Invoke("PlayDeadAnimateRightHero", 0.3f);
                    break;

                // Lose: the right hero attacks whatever bAttackType is, and the left hero dies 0.3
                // seconds later.
                case MORRA_RESULT.Lose:
                    playAttack(rightHeroAnim);
                    Invoke("PlayDeadAnimateLeftHero", 0.3f);
                    break;

                // A plain draw changes no score: only AnimateCompleteEqual and RoundDogfallFinish
                // follow, so no id advances and no icon is hidden.
                case MORRA_RESULT.Dogfall:

                    // When GetMorraResult is true for the two stored fingers the left hero acts
                    // per bAttackType; otherwise only a defense choice animates, and an attack
                    // choice leaves it standing.
                    if (Singleton<CurMorraManager>.Instance.GetMorraResult(
                        (int)Singleton<CurMorraManager>.Instance.LeftMorra,
                        (int)Singleton<CurMorraManager>.Instance.RightMotta))
                    {
                        if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraAttack)
                        {
                            playAttack(leftHeroAnim);
                        }
                        else if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                        {
                            PlayDefenseAnimate(leftHeroAnim, goShieldLeft);
                        }
                    }
                    else if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                    {
                        PlayDefenseAnimate(leftHeroAnim, goShieldLeft);
                    }
                    else if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraAttack)
                    {

                    }

                    // Float Random.Range includes both ends, so values above 1 come up about half
                    // the time: then the right hero attacks and the draw banner follows after 1.3
                    // seconds, otherwise it defends and the banner follows its win clip.
                    if (UnityEngine.Random.Range(0.00f, 2.00f) > 1.00f)
                    {
                        playAttack(rightHeroAnim);
                        Invoke("AnimateCompleteEqual", 1.3f);
                    }
                    else
                    {
                        rightHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
                        rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = "win";
                        goShieldRight.SetActive(true);

                        // The flag limits the handler to the first completion, since it stays
                        // attached to the animation state.
                        bool equalDone = false;
                        rightHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += delegate (Spine.AnimationState state, int trackIndex, int loopCount)
                        {
                            if (equalDone) return;
                            equalDone = true;
                            AnimateCompleteEqual();
                            rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
                        };
                    }
                    break;

                // A triple draw costs both sides a hero, as MorraDogfallThreeCallBack advances
                // both ids.
                case MORRA_RESULT.DogfallThree:
                    if (UnityEngine.Random.Range(0.00f, 2.00f) > 1.00f)
                    {
                        playAttack(rightHeroAnim);
                    }
                    else
                    {
                        PlayDefenseAnimate(rightHeroAnim, goShieldRight);
                    }

                    // On defense the callback waits for the left win clip to complete; otherwise
                    // it runs after a fixed 1.5 seconds.
                    if (Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraDefense)
                    {
                        goShieldLeft.SetActive(true);
                        leftHeroAnim.GetComponent<SkeletonAnimation>().loop = false;
                        leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = "win";
                        bool threeDone = false;
                        leftHeroAnim.GetComponent<SkeletonAnimation>().state.Complete += delegate (Spine.AnimationState state, int trackIndex, int loopCount)
                        {
                            if (threeDone) return;
                            threeDone = true;
                            SetHeroSortingOrderZero(leftHeroAnim);
                            SetHeroSortingOrderZero(rightHeroAnim);

                            leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

                            MorraDogfallThreeCallBack();
                        };
                    }
                    else
                    {
                        // Scheduled before the optional left attack starts, so the delay does not
                        // depend on that animation's length.
                        Invoke("MorraDogfallThreeCallBack", 1.5f);
                        if (Singleton<CurMorraManager>.Instance.GetMorraResult(
                        (int)Singleton<CurMorraManager>.Instance.LeftMorra,
                        (int)Singleton<CurMorraManager>.Instance.RightMotta) &&
                        Singleton<CurMorraManager>.Instance.bAttackType == MORRA_ATTACK_TYPE.MorraAttack)
                        {
                            playAttack(leftHeroAnim);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Undoes the order 1 set in PlayOver so both models draw at order 0 on the Default layer.
        /// </summary>
        void SetHeroSortingOrderZero(GameObject go)
        {
            go.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName.Default.ToString();
            go.GetComponent<MeshRenderer>().sortingOrder = 0;
        }

        /// <summary>
        /// Example: nMyId 1 and nOppositeId 0 advance to 2 and 1; the right score shows 2, the left
        /// shows 1, and liftHeroIcon[1] and rightHeroIcon[0] are hidden; RoundFinish follows after
        /// 1.5 seconds.
        /// </summary>
        void MorraDogfallThreeCallBack()
        {
            goRoundEqual.SetActive(true);
            Invoke("RoundFinish", 1.5f);

            Singleton<CurMorraManager>.Instance.nMyId++;
            int nResult = (int)Singleton<CurMorraManager>.Instance.nMyId;
            labRightFraction.text = nResult.ToString();

            if (liftHeroIcon[nResult - 1] != null)
            {
                liftHeroIcon[nResult - 1].setHide();
                this.nResult++;
            }
            Singleton<CurMorraManager>.Instance.nOppositeId++;
            int n = (int)Singleton<CurMorraManager>.Instance.nOppositeId;
            labLeftFraction.text = n.ToString();
            if (rightHeroIcon[n - 1] != null)
            {
                rightHeroIcon[n - 1].setHide();
            }

        }

        /// <summary>
        /// 动画控制
        /// </summary>
        void AnimateCompleteEqual()
        {
            // RoundDogfallFinish leaves the break portraits alone because a plain draw never shows
            // them.
            goRoundEqual.SetActive(true);
            Invoke("RoundDogfallFinish", 1.5f);
        }

        /// <summary>
        /// 发送请求战斗协议 ，进行下一轮
        /// </summary>
        void RoundFinish()
        {
            // Clears the break portraits and shields from a decided round before the request,
            // whose reply reenters OnResposeFist.
            heroPosBaoYiL.SetActive(false);
            heroPosBaoYiR.SetActive(false);

            goShieldLeft.SetActive(false);
            goShieldRight.SetActive(false);

            FistPacket ptFist = new FistPacket();
            GameMain.Instance.Send(ptFist);

            Debugger.Log("-- silent -- RoundFinish ---- ------- --- 发送请求战斗协议 -----");
        }
        /// <summary>
        /// 发送请求战斗协议 ，进行下一轮
        /// </summary>
        void RoundDogfallFinish()
        {
            // Same request as RoundFinish, used only after a plain draw.
            goShieldLeft.SetActive(false);
            goShieldRight.SetActive(false);

            FistPacket ptFist = new FistPacket();
            GameMain.Instance.Send(ptFist);

            Debugger.Log("-- silent -- RoundDogfallFinish -- 发送请求战斗协议 -- ");
        }

        /// <summary>
        /// 管理一轮pk 数据
        /// </summary>
        void RestRoundData()
        {
            // Called at the start of each round reply to undo the last round: icons back to scale
            // 1, portrait containers shown again, tweens rewound, and ClearAllChildren called on
            // the model positions and break portraits.
            nResult = 0;
            for (int i = 0; i < 3; i++)
            {
                //重置大小
                liftHeroIcon[i].transform.localScale = Vector3.one;
                rightHeroIcon[i].transform.localScale = Vector3.one;
            }

            goLiHuiL.SetActive(true);
            goLiHuiR.SetActive(true);

            tweenLeft.ResetToBeginning();
            tweenRight.ResetToBeginning();

            Singleton<CurMorraManager>.Instance.ClearAllChildren(heroPosLeft);
            Singleton<CurMorraManager>.Instance.ClearAllChildren(heroPosRight);

            // Find returns null when there is no LiHuiBreak child, and the next line then throws,
            // so both break positions must keep that child.
            Transform tf = heroPosBaoYiL.transform.Find("LiHuiBreak");
            Singleton<CurMorraManager>.Instance.ClearAllChildren(tf.gameObject);

            tf = heroPosBaoYiR.transform.Find("LiHuiBreak");
            Singleton<CurMorraManager>.Instance.ClearAllChildren(tf.gameObject);
        }

        public void PlayLiHuiFinish()
        {
            // The coroutine runs on GameMain.Instance, so disabling this panel does not stop it.
            GameMain.Instance.StartCoroutine(PlayOver());
        }

        IEnumerator PlayOver()
        {
            // After one second swaps the portraits for the 3D models looping stand at sorting
            // order 1; after another second it reopens the morra panel and hides the model
            // positions until the result arrives.
            yield return new WaitForSeconds(1f);

            RemoveCurShowUnit(showUnitL);
            RemoveCurShowUnit(showUnitR);

            goLiHuiL.SetActive(false);
            goLiHuiR.SetActive(false);


            this.leftHero.gameObject.SetActive(true);
            leftHeroAnim.GetComponent<MeshRenderer>().sortingOrder = 1;
            leftHeroAnim.GetComponent<SkeletonAnimation>().loop = true;
            leftHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

            this.rightHero.gameObject.SetActive(true);
            rightHeroAnim.GetComponent<MeshRenderer>().sortingOrder = 1;
            rightHeroAnim.GetComponent<SkeletonAnimation>().loop = true;
            rightHeroAnim.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

            // Each portrait container must have at least one child, or GetChild throws.
            Singleton<CurMorraManager>.Instance.ClearAllChildren(goLiHuiL.transform.GetChild(0).gameObject);
            Singleton<CurMorraManager>.Instance.ClearAllChildren(goLiHuiR.transform.GetChild(0).gameObject);

            yield return new WaitForSeconds(1f);
            GameTools.OpenPanelIDManage(PANEL_ID.MainScene_MORRA, null);

            ShowOrHideHeroPosLeftAndRight(false);
        }

        public void RemoveCurShowUnit(LiHuiShowUnit showUnit)
        {
            // Destroys the portrait and, for dynamic units, its button object.
            if (showUnit != null)
            {
                NGUITools.Destroy(showUnit.liHui);
                if (showUnit.isDynamic)
                {
                    NGUITools.Destroy(showUnit.dynamic_lihui_btns);
                }

                // This clears only the parameter; the showUnitL and showUnitR fields still hold
                // their reference.
                showUnit = null;
            }
        }
        /// <summary>
        /// Instantiates the drag-hero prefab for the given hero under heroPos, at local origin on
        /// the 2DUI object's layer and inactive until PlayOver.
        /// </summary>
        public GameObject AddHeroModelToPos(PkData info, GameObject heroPos)
        {
            //生成击凌老将3D模型
            GameObject preHero = GameObject.Instantiate(Singleton<HeroResUnitPool>.Instance.LoadDragHeroRes(info.heroID).Asset) as GameObject;
            preHero.name = info.dbID + " : " + info.heroID + " :  " + info.heroName;
            //设置原始缩放比例
            Vector3 rawScale = preHero.transform.lossyScale;
            //添加到父物体下
            preHero.transform.parent = heroPos.transform;
            preHero.transform.rotation = new Quaternion(0, 0, 0, 0);
            preHero.transform.localScale = rawScale;
            preHero.transform.localPosition = Vector3.zero;
            //设置层级
            preHero.layer = GameObject.Find("2DUI").layer;
            preHero.SetActive(false);
            //摧毁脚本，要不然会影响导致出现拉伸，或显示不正确
            ReadyFightScene_DragHeroGrid dragHero = preHero.GetComponent<ReadyFightScene_DragHeroGrid>();
            // Destroy takes effect at the end of the frame, so the component is still attached
            // when this method returns.
            GameObject.Destroy(dragHero);
            return preHero;
        }

        /// <summary>
        /// Callback of the final tip: hides the result objects and switches the manager to the end
        /// state.
        /// </summary>
        public void OnBtnReturn()
        {
            goResultWIn.SetActive(false);
            goResultLose.SetActive(false);
            Singleton<CurMorraManager>.Instance.SwitchState(CurLevelState.end);
        }
    }
}
