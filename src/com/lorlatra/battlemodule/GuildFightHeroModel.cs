/*
 * Drives one hero figure in a guild battle lane: dragging it onto a ground slot asks the server to
 * place it there, and later server actions move it through its states. Each server action reaches
 * swichHeroState. Depending on the state, that method registers or removes the hero in
 * GuildModel's per-lane lists, frees its war slot, and updates kill counts and minimap entries.
 * While moving or attacking, Update calls OnMove every frame. OnMove counts down the attack
 * cooldown and halts near opponents or near teammates ahead; otherwise it walks the hero along x.
 * Attacks play a Spine animation whose completion callback picks the next animation, and ranged
 * attacks spawn pooled arrows in CreateNormalBullet. The HP bar fades with DOTween, and a small
 * material/alpha section changes how the skeleton renders.
 */
using UnityEngine;
using Spine;
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;
using JNDebugger;
using com.torlebex.xxjn.proto;
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Only the x coordinate is simulated: friendly heroes walk toward larger x and enemy heroes
    /// toward smaller x, and the server's pos_x values are mapped into world space against
    /// startPos.
    /// </summary>
    public class GuildFightHeroModel : MonoBehaviour
    {
        public GameObject heroAnimGameObject;
        public bool isEnemy;
        public long dbId;
        public long roleId;
        /// <summary>
        /// Source of max HP (hp) and the config id (sid) used to look up the bullet type.
        /// </summary>
        public WarSoul heroInfo;
        /// <summary>
        /// Supplies fire_range, ai_Type and the id that selects the attack animation sequence.
        /// </summary>
        public ConfigHeroVo heroVo;
        public GuildFightHeroAnimationMgr animationMgr;
        /// <summary>
        /// Set to full by InitHPView and reduced by PopEntry; it can go below zero, and only the
        /// bar display is clamped at 0.
        /// </summary>
        public float curHP;
        /// <summary>
        /// World x distance within which a living teammate ahead makes this hero stop and stand
        /// instead of walking into it.
        /// </summary>
        const int heroRange = 7;
        public float attackCD;
        /// <summary>
        /// Seconds assigned to attackCD after each attack; OnMove neither scans nor moves while the
        /// cooldown is positive.
        /// </summary>
        const float soulAttackCD = 1.5f;
        public Color leftNameLabelColor = new Color(1, 0.5176471f, 0, 1);
        public Color rightNameLabelColor = new Color(0,0.7764706f,1, 1);
        public SpriteRenderer[] hud_renders;
        /// <summary>
        /// Lane key shared by inBattleHeroModels, atkWarpos/defWarpos and rightMatrix.
        /// </summary>
        public int pos_idx;
        public HeroState curHeroState;
        /// <summary>
        /// Looked up again on every access; it assumes UIRoot.list has an entry with a child named
        /// "Camera".
        /// </summary>
        public UICamera uiCamera
        {
            get
            {
                return UIRoot.list[0].transform.Find("Camera").GetComponent<UICamera>();
            }
        }

        public Vector3 startPos;
        public GuildFightHeroModel curAttakeTarget;
        /// <summary>
        /// Countdown in seconds before stand-state drag tracking starts following the pointer.
        /// </summary>
        float mTimer = 0.1f;
        float mTimerTemp;
        /// <summary>
        /// Drag target position; it starts at x = -1000 so an early drag parks the hero off to the
        /// side.
        /// </summary>
        Vector3 mV3Pos;
        /// <summary>
        /// The setter writes exactly 0 or 180 degrees on the graphic child, so the getter's exact
        /// comparison with 0 matches what the setter wrote.
        /// </summary>
        public bool isFacingRight
        {
            get
            {
                return transform.Find("graphic").localEulerAngles.y == 0;
            }
            set
            {
                transform.Find("graphic").transform.localEulerAngles = new Vector3(0, !value?180:0, 0);
            }
        }
        public void Start()
        {
            // Arms the countdown that Update runs down while the hero stands.
            mTimerTemp = mTimer;
            mV3Pos = new Vector3(-1000, 0, 0);
        }

        public void SetLayerOrder(int order)
        {
            heroAnimGameObject.renderer.sortingOrder = order;
        }

        public void Update()
        {
            if (curHeroState == HeroState.stand)
            {
                // The countdown is never re-armed, so after about 0.1 s of standing (about 6
                // frames at 60 fps) mV3Pos follows UICamera.lastWorldPosition on every stand
                // frame.
                mTimerTemp = mTimerTemp - Time.deltaTime;
                if (mTimerTemp <= 0)
                {
                    mV3Pos = UICamera.lastWorldPosition;
                }
            }

            // The attack state also runs OnMove, so an attacker's cooldown keeps ticking and it
            // can resume walking afterward.
            if (curHeroState == HeroState.move || curHeroState == HeroState.attack)
            {
                OnMove();
            }
            
        }

        /// <summary>
        /// These three handlers receive the UICamera drag events and forward them to virtual
        /// methods, so subclasses can change drag behaviour.
        /// </summary>
        void OnDragStart()
        {
            OnDragDropStart();
        }
        void OnDrag(Vector2 delta)
        {
            OnDragDropMove(delta);
        }
         void OnDragEnd()
        {
            OnDragDropRelease(UICamera.hoveredObject);
        }
        public virtual void OnDragDropStart()
        {
            // Start and release come in pairs: each change made here (anti background, slot
            // detection, disabled UI camera) is undone in OnDragDropRelease.
            Singleton<GuildManager>.Instance.UpdataJobAntiBg(this);
            heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
            heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.run.ToString();
            UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.Enable_KengWeiDetect();
            uiCamera.enabled = false;
        }
        public virtual void OnDragDropMove(Vector2 delta)
        {
            // The delta is not used; the hero snaps to the pointer world position that Update last
            // stored.
            transform.position = mV3Pos;
        }
        public virtual void OnDragDropRelease(GameObject surface)
        {
            // The drop is processed before the UI camera is enabled again.
            DealDragFinishFromUI();
            Singleton<GuildManager>.Instance.ResetJobAntiBg(this);
            UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.UnEnable_KengWeiDetect();
            uiCamera.enabled = true;
        }
        public void DealDragFinishFromUI()
        {
            // The model goes back to the pool whether or not the drop lands on a valid slot.
            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(this);
            GameObject tmp_SurfaceObj = UICamera.hoveredObject;
            if (tmp_SurfaceObj != null && tmp_SurfaceObj.name.StartsWith("readyFight_heroGroundStand"))
            {
                // The slot index is the text after the first ':' in the hovered object's name,
                // e.g. "readyFight_heroGroundStand:3" gives 3; a name with no ':' or a non-numeric
                // part makes the parse throw.
                string[] fds = tmp_SurfaceObj.transform.name.Split(new char[1] { ':' });
                int tmp_PosIndex = int.Parse(fds[1]);
               
                if (Singleton<GuildModel>.Instance.atkWarpos .ContainsKey(tmp_PosIndex)   )
                {
                    // A slot whose soul_pid is positive is already occupied, so no request is
                    // sent.
                    if (Singleton<GuildModel>.Instance.atkWarpos[tmp_PosIndex].soul_pid > 0)
                    {
                        return;
                    }
                }
                if (CurGuildFightManager.current.curLevelState == GuildFightCurLevelState.end)
                {
                    return;
                }
                
                // Nothing moves locally here; the server's response later drives placement through
                // swichHeroState.
                Core.GGameMsgProcess.GetInstance().SendSetSoulInPosRequestMessage(tmp_PosIndex, this.dbId);

            }
        }

        /// <summary>
        /// Must run before ShowHpValueChagne, because it caches the HUD renderers that the fade
        /// tweens animate.
        /// </summary>
        public void InitHPView()
        {
            curHP = heroInfo.hp;
            transform.Find("topNameLabel_bg").gameObject.SetActive(true);
            transform.Find("topHUD_bg").gameObject.SetActive(true);
            hud_renders = transform.Find("topHUD_bg").GetComponentsInChildren<SpriteRenderer>();
            for (int i = 0; hud_renders!=null && i < hud_renders.Length; i++)
            {
                SpriteRenderer tmpItem = hud_renders[i];
                // HUD sprites start fully transparent, so the bar stays invisible until the first
                // hit.
                tmpItem.color = new Color(1, 1, 1, 0);
            }
        }

        /// <summary>
        /// Holds the fade tweens started by the last hit, so a new hit can cancel them before
        /// starting fresh ones.
        /// </summary>
        List<Tweener> curActiveTweenList = new List<Tweener>();
        public void ShowHpValueChagne(float curHp, float curHpLimit)
        {
            GameObject topHUD_bg = transform.Find("topHUD_bg").gameObject;
            topHUD_bg.SetActive(true);
            // Active fades are killed first; otherwise an old tween and a new one would both write
            // the same renderer's colour.
            for (int i = 0; curActiveTweenList != null && i < curActiveTweenList.Count; i++)
            {
                Tweener tmpTweener = curActiveTweenList[i];
                if (tmpTweener.IsActive())
                {
                    tmpTweener.Kill();
                }
            }
            curActiveTweenList.Clear();
            for (int i = 0; hud_renders !=null && i < hud_renders.Length; i++)
            {
                SpriteRenderer tmpItem = hud_renders[i];
                if (tmpItem != null)
                {
                    tmpItem.color = new Color(1, 1, 1, 1);
                    // tmpItem is declared inside the loop body, so each lambda captures its own
                    // renderer. Every sprite snaps to opaque and then fades to transparent over 3
                    // seconds.
                    Tweener tmp_renders_tweener = DOTween.To(() => tmpItem.color,
                        (arg) =>
                        {
                            tmpItem.color = (Color)arg;
                        }, new Color(1, 1, 1, 0), 3);
                    curActiveTweenList.Add(tmp_renders_tweener);
                }
            }
            // The bar width is the HP ratio on x, e.g. 300 of 1200 HP gives a scale of 0.25;
            // PopEntry clamps negative HP to 0 before calling.
            topHUD_bg.transform.Find("text").localScale = new Vector3(curHp/curHpLimit,1, 1);
        }
        /// <summary>
        /// While the cooldown runs, the hero stays where it is. After it ends, the first living
        /// opponent in the lane within fire_range, or living teammate ahead within heroRange, makes
        /// the hero play stand and return. Otherwise the hero plays run and steps soulSpeed *
        /// deltaTime toward the other side. curHeroState itself is not changed here; only the
        /// animation is.
        /// </summary>
        public void OnMove()
        {
            if (attackCD > 0)
            {
                attackCD = attackCD - Time.deltaTime;
                return;
            }

            // Indexing throws if this lane has no list; the move branch of swichHeroState creates
            // it.
            foreach (GuildFightHeroModel item in Singleton<GuildModel>.Instance.inBattleHeroModels[pos_idx])
            {
                if (item.isEnemy == !this.isEnemy && item.curHeroState != HeroState.dead)
                {
                    float distance = System.Math.Abs(this.transform.position.x - item.transform.position.x);
                    if (distance <= heroVo.fire_range)
                    {
                        animationMgr.playAnimation(AnimationClipNameEnum.stand);
                        return;
                    }
                } 
                if (item.isEnemy == this.isEnemy && item.curHeroState != HeroState.dead && item.dbId != this.dbId)
                {
                    float distance;
                    // Distance is positive only when the teammate is in front in this hero's
                    // walking direction. For example, a friendly hero at x=10 with a teammate at
                    // 15 gets 5 < 7 and stops; a teammate at 8 gives -2 and is ignored.
                    if (this.isEnemy)
                    {
                        distance = this.transform.position.x - item.transform.position.x;
                    }
                    else
                    {
                        distance = item.transform.position.x - this.transform.position.x;
                    }
                    
                    if (distance < heroRange && distance > 0)
                    {
                        animationMgr.playAnimation(AnimationClipNameEnum.stand);
                        return;
                    }
                }      
            }
            // Checking the current name keeps the run animation from restarting on every frame.
            if (animationMgr.animationName != AnimationClipNameEnum.run.ToString())
            {
                animationMgr.playAnimation(AnimationClipNameEnum.run);
            }
            if (isEnemy)
            {
                // Enemies stop advancing once they reach START_ROW, and friendly heroes stop once
                // they reach WAR_MAX_RANG.
                if (this.transform.position.x > GlobalFightConfig.GuildResWarMapConfig.START_ROW)
                {
                    this.transform.position = this.transform.position - new Vector3(Singleton<GuildModel>.Instance.soulSpeed * Time.deltaTime, 0, 0);
                }
            }
            else
            { 
                if (this.transform.position.x < GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG)
                {
                    this.transform.position = this.transform.position + new Vector3(Singleton<GuildModel>.Instance.soulSpeed * Time.deltaTime, 0, 0);
                }
            }
          
          
        }

        /// <summary>
        /// The none, stand and move branches never read act; attack, dead and win read its arg
        /// fields and throw if act or those strings are missing or unparsable.
        /// </summary>
        public void swichHeroState(HeroState state, PushSoulAction act)
        {
            switch (state)
            { 
                case HeroState.none:
                    curHeroState = HeroState.none;
                    break;
                case HeroState.stand:
                    curHeroState = HeroState.stand;
                    animationMgr.playAnimation(AnimationClipNameEnum.stand);
                    break;
                case HeroState.move:
                    // Restores full opacity and removes any reset hook that SetAlpha(true) added.
                    this.SetAlpha(false);
                    if (!Singleton<GuildModel>.Instance.inBattleHeroModels.ContainsKey(pos_idx))
                    {
                        Singleton<GuildModel>.Instance.inBattleHeroModels[pos_idx] = new List<GuildFightHeroModel>();
                    }
                    // The Contains check keeps repeated move actions from adding the hero or its
                    // minimap entry twice.
                    if (!Singleton<GuildModel>.Instance.inBattleHeroModels[pos_idx].Contains(this))
                    {
                        Singleton<GuildManager>.Instance.addLittleMapSoul(this);
                        Singleton<GuildModel>.Instance.inBattleHeroModels[pos_idx].Add(this);
                    }
                    if (isEnemy)
                    {
                        if (Singleton<GuildModel>.Instance.defWarpos.ContainsKey(pos_idx))
                        {
                            // The slot is freed and the counter raised only if the slot still
                            // holds this hero's dbId, so a slot already reassigned to another hero
                            // is left alone.
                            if (Singleton<GuildModel>.Instance.defWarpos[pos_idx].soul_pid == this.dbId)
                            { 
                                Singleton<GuildModel>.Instance.defTotleNum++;
                                Singleton<GuildModel>.Instance.removeDefWarPos(pos_idx);
                            }
                        }
                    }
                    else
                    {

                        if (Singleton<GuildModel>.Instance.atkWarpos.ContainsKey(pos_idx))
                        {
                            if (Singleton<GuildModel>.Instance.atkWarpos[pos_idx].soul_pid == this.dbId)
                            {
                                Singleton<GuildModel>.Instance.atkTotleNum++;
                                Singleton<GuildModel>.Instance.atkWarpos.Remove(pos_idx);
                            }
                        }
                    }
                    curHeroState = HeroState.move;
                    // A running attack animation is not interrupted, and during cooldown run is
                    // left to OnNormalAttackAnimFinished or OnMove.
                    if (!animationMgr.isAttakeAnimationIng&&attackCD<=0)
                    {
                        animationMgr.playAnimation(AnimationClipNameEnum.run);
                    }
                    break;
                case HeroState.attack:
                    isFacingRight = !isEnemy;
                    curHeroState = HeroState.attack;
              
                    if (isEnemy)
                    {
                        // Enemy positions are mirrored: with WAR_MAX_RANG 100 and pos_x 30, a
                        // friendly hero goes to startPos.x + 30 and an enemy to startPos.x - 70.
                        this.transform.position = startPos - new Vector3(GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG - act.pos_x , 0, 0);
                    }
                    else
                    {
                        this.transform.position = startPos + new Vector3(act.pos_x, 0, 0);
                    }

                    // arg_0 is the target's pool key. A missing key throws, and the lookup assumes
                    // every combatant is registered in dragHeroModelPool.
                    curAttakeTarget = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[long.Parse(act.arg_0)];
                    attackCD = soulAttackCD;
                    animationMgr.playAnimation(AnimationClipNameEnum.normalAttack, new Spine.AnimationState.CompleteDelegate(this.OnNormalAttackAnimFinished));
                    // Only the JinZhang AI type applies damage here. arg_1 is parsed with the
                    // invariant culture so "12.5" reads the same in every locale, and an arg_2 of
                    // 1 marks a critical hit. Other types get no damage from this method.
                    if (heroVo.ai_Type == AIType.JinZhang)
                    {
                        curAttakeTarget.PopEntry(float.Parse(act.arg_1, System.Globalization.CultureInfo.InvariantCulture), int.Parse(act.arg_2)==1);
                    }
                    break;
                case HeroState.dead:
                    curHeroState = HeroState.dead;
                    // Clearing the cooldown stops OnMove from holding leftover timing for a dead
                    // hero.
                    attackCD = 0;
                    Singleton<GuildManager>.Instance.removeLittleMapSoul(this);
                    Singleton<GuildModel>.Instance.inBattleHeroModels[pos_idx].Remove(this);
                    transform.Find("topNameLabel_bg").gameObject.SetActive(false);
                    transform.Find("topHUD_bg").gameObject.SetActive(false);
                    // arg_0 is the cooldown value passed to setSoulCD, and arg_1 is the killer's
                    // pool key; that killer is credited through onKillEnemy.
                    Singleton<GuildManager>.Instance.setSoulCD(dbId, int.Parse(act.arg_0), false);
                    UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[long.Parse(act.arg_1)].onKillEnemy();
                    if (!isEnemy)
                    {
                        // A friendly death ends that role's current kill streak.
                        Singleton<GuildModel>.Instance.attakeRoles[this.roleId].curAttakeNum = 0;
                        Singleton<GuildModel>.Instance.rightTotalKill += 1;
                    }
                    else
                    {
                        Singleton<GuildModel>.Instance.leftTotalKill += 1;
                    }
                    // If an attack animation is still playing, the dead animation is started by
                    // OnNormalAttackAnimFinished instead, because curHeroState is already dead.
                    if (!animationMgr.isAttakeAnimationIng)
                    {
                        animationMgr.playAnimation(AnimationClipNameEnum.dead, new Spine.AnimationState.CompleteDelegate(this.OnDeadOrWinAnimFinished));
                    }
                    break;
                case HeroState.win:
                    curHeroState = HeroState.win;
                    attackCD = 0;
                    Singleton<GuildManager>.Instance.removeLittleMapSoul(this);
                    Singleton<GuildModel>.Instance.inBattleHeroModels[pos_idx].Remove(this);
                    Singleton<GuildManager>.Instance.setSoulCD(dbId, int.Parse(act.arg_0), false);
                    if (!isEnemy)
                    {
                        Singleton<GuildModel>.Instance.attakeRoles[this.roleId].curAttakeNum = 0;
                        Singleton<GuildManager>.Instance.updataStatisticView(this);
                        // A friendly win lights the "dipanguang" child of this lane's first
                        // right-matrix cell.
                        UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.rightMatrix[pos_idx][0].ground.transform.Find("dipanguang").gameObject.SetActive(true);
                    }
                    animationMgr.playAnimation(AnimationClipNameEnum.win, new Spine.AnimationState.CompleteDelegate(this.OnDeadOrWinAnimFinished));
                    break;
            }
        }

        /// <summary>
        /// Only friendly heroes are credited. Each kill raises the role's total and current streak.
        /// The first kill of the battle shows the first-blood effect once, and a streak of 2 or
        /// more shows the multi-kill effect.
        /// </summary>
        public void onKillEnemy()
        {
            if (!isEnemy)
            {
                
                attakeRoleInfo attaker =  Singleton<GuildModel>.Instance.attakeRoles[this.roleId];
                attaker.totleKillNum ++;
                attaker.curAttakeNum++;
                if (Singleton<GuildModel>.Instance.hasFirstBlood)
                {
                    Singleton<GuildManager>.Instance.showFirstBloodFX(this);
                    Singleton<GuildModel>.Instance.hasFirstBlood = false;
                }
                if (attaker.curAttakeNum > attaker.maxMultiKill)
                {
                    attaker.maxMultiKill = attaker.curAttakeNum;
                }
                if (attaker.curAttakeNum >= 2)
                {
                    Singleton<GuildManager>.Instance.showMultiKillFX(this);
                }
                Singleton<GuildManager>.Instance.updataStatisticView(this);
                // The name-frame effect goes to the role with the highest total at or above 10
                // kills, and it moves only when that lead is strictly beaten. For example, if A
                // holds it at 10, B takes it on reaching 11, while B tying at 10 changes nothing.
                if (attaker.totleKillNum >= 10)
                {
                    if (Singleton<GuildModel>.Instance.curKillFxRole == null)
                    {
                        Singleton<GuildModel>.Instance.curKillFxRole = attaker;
                        foreach (long item in attaker.souls)
                        {
                            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[item].transform.Find("topNameLabel_bg/nameFrameFX").gameObject.SetActive(true);
                        }
                    }
                    else if (Singleton<GuildModel>.Instance.curKillFxRole.totleKillNum < attaker.totleKillNum)
                    {
                        foreach (long item in attaker.souls)
                        {
                            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[item].transform.Find("topNameLabel_bg/nameFrameFX").gameObject.SetActive(true);
                        }
                        foreach (long item in Singleton<GuildModel>.Instance.curKillFxRole.souls)
                        {
                            UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[item].transform.Find("topNameLabel_bg/nameFrameFX").gameObject.SetActive(false);

                        }
                        Singleton<GuildModel>.Instance.curKillFxRole = attaker;
                    }
                }
            }
        }
        public string[] _anim_sequence;
        public string[] anim_sequence {
            get
            {
                // Built once from the config row whose id equals heroVo.id; First throws if no row
                // matches. The comma-separated entries become animation-name suffixes.
                if (_anim_sequence == null)
                {
                    StaticSkillAniationInfoVo staticVo = StaticSkillAniationInfoDataPool.Instatnce.skillAnimationInfos.Where(t=>t.id == heroVo.id).First();
                    _anim_sequence = staticVo.anim_squence.Split(',').ToArray();
                }
                return _anim_sequence;
            }
        }
        public int curNormalAttack_Cursor;
        public string noramlAttackName()
        {
            // The cursor wraps around the sequence: with entries "1,2,3" and cursor 4, index 1
            // gives "...normalAttack2".
            int curCursor = this.curNormalAttack_Cursor % anim_sequence.Length;
            string animName = ((heroVo.ai_Type == AIType.JinZhang) ? "jinZhan_normalAttack" : "yuanCheng_normalAttack") + anim_sequence[curCursor];
            return animName;
        }
        /// <summary>
        /// Runs when a normal attack animation completes.
        /// </summary>
        public void OnNormalAttackAnimFinished(Spine.AnimationState state, int trackIndex, int loopCount)
        {
            animationMgr.isAttakeAnimationIng = false;
            // Clearing the name makes OnMove's name check fail, so it plays run again on its next
            // pass.
            animationMgr.animationName = string.Empty;
            curNormalAttack_Cursor++;
            // No case handles the attack state; an attacker returns to stand or run through OnMove
            // once its cooldown ends.
            switch (curHeroState)
            {
                case HeroState.stand:
                    animationMgr.playAnimation(AnimationClipNameEnum.stand);
                    break;
                case HeroState.move:
                    if (attackCD <= 0)
                    {
                        animationMgr.playAnimation(AnimationClipNameEnum.run);
                    }
                    break;
                case HeroState.dead:
                    animationMgr.playAnimation(AnimationClipNameEnum.dead, new Spine.AnimationState.CompleteDelegate(this.OnDeadOrWinAnimFinished));
                    break;


            }
        }
        public void OnDeadOrWinAnimFinished(Spine.AnimationState state, int trackIndex, int loopCount)
        {
            // The object is parked far off to the side instead of being destroyed, so its pool
            // entry stays usable.
            this.transform.position = new Vector3(1000, 0, 0);
        }


        public void PopEntry(float dmg, bool isCrit)
        {
            // Zero or negative damage shows a PopEntryType.shanbi entry and leaves HP unchanged.
            if (dmg <= 0)
            {
                UnityNormalSingleton<mPopEntryManagerV2>.Instance.AddEntry(this.transform.Find("hpChangeSpawnPos").position, isFacingRight, PopEntryType.shanbi, null);
            }
            else
            {
                curHP -= dmg;
                ShowHpValueChagne((curHP < 0) ? 0 : curHP, heroInfo.hp);
                if (!isCrit)
                {
                    // The shown number is the absolute damage truncated to an int, e.g. 12.7 shows
                    // 12.
                    UnityNormalSingleton<mPopEntryManagerV2>.Instance.AddEntry(this.transform.Find("hpChangeSpawnPos").position, isFacingRight, PopEntryType.beNormalAttacked, (int)Mathf.Abs(dmg));
                }
                else
                {
                    UnityNormalSingleton<mPopEntryManagerV2>.Instance.AddEntry(this.transform.Find("hpChangeSpawnPos").position, isFacingRight, PopEntryType.beNormalBaoJiAttacked, (int)Mathf.Abs(dmg));
                }
            }
        }

        Transform _beAttackedPos;
        public Transform beAttackedPos
        {
            get
            {
                // Unity's overloaded null check also runs the Find again if the cached transform
                // was destroyed.
                if (_beAttackedPos == null)
                {
                    _beAttackedPos = this.transform.Find("graphic/renderer/beAttackedPos");
                }
                return _beAttackedPos;
            }
        }

        public GuildfightArrowControl curCreatArrow;

        public void HeroAttack_YouDanDao()
        {
            // Runs only while the last spawned arrow is still in its pool's active list. It then
            // reveals the arrow and lines up its y and z with the first socket of the current
            // attack animation, keeping x as spawned.
            if (curCreatArrow.curPool.active.Contains(curCreatArrow.gameObject))
            {
                curCreatArrow.gameObject.SetActive(true);
                char[] charArray = animationMgr.animationName.ToString().ToArray<char>();
                // Only the final character is used as the index, e.g. "yuanCheng_normalAttack2"
                // gives 2; a name ending in a non-digit, or the empty name left by the finish
                // callback, makes the parse throw.
                int normalAttackAnimIndex = int.Parse(charArray[charArray.Length - 1].ToString());
                List<Transform> sockets =null;
                sockets = GetNormalAttackSockets(normalAttackAnimIndex);
                if (sockets.Count == 0)
                {
                    Debug.LogError(this.name + " ............................ sockets.Count == 0 ");
                    return;
                }
                curCreatArrow.transform.position = new Vector3(curCreatArrow.transform.position.x, sockets[0].position.y, sockets[0].position.z);
                Debugger.Log("curCreatArrow creat pos : "+ curCreatArrow.transform.position);
            }
        }

        /// <summary>
        /// Iterating a Transform visits only its direct children, so only sockets placed directly
        /// under "graphic" are found. The match is by prefix, so index 1 also matches children
        /// named "normalAttack1..." with further characters.
        /// </summary>
        public List<Transform> GetNormalAttackSockets(int normalAttackAnimIndex)
        {
            List<Transform> nomalAttackAimSockets = new List<Transform>();

            foreach (Transform tmpChild in this.transform.Find("graphic"))
            {
                if (tmpChild.name.StartsWith("normalAttack" + normalAttackAnimIndex))
                {
                    nomalAttackAimSockets.Add(tmpChild);
                }
            }
            return nomalAttackAimSockets;
        }

        /// <summary>
        /// Keyed by the server's obj_pid; a later arrow with the same pid replaces the earlier
        /// entry.
        /// </summary>
        public Dictionary<long, GuildfightArrowControl> arrowList = new Dictionary<long,GuildfightArrowControl> ();

        /// <summary>
        /// 开箭~~
        /// </summary>
        public void CreateNormalBullet(PushWarRangeObjCreate data)
        {
            // Sets up the attack the same way as the attack branch of swichHeroState, using
            // soul_pos_x. It then spawns one arrow per socket of the chosen animation, at the
            // server's bullet x and the socket's y and z.
            isFacingRight = !isEnemy;
            curHeroState = HeroState.attack;
            if (isEnemy)
            {
                this.transform.position = startPos - new Vector3(GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG - data.soul_pos_x, 0, 0);
            }
            else
            {
                this.transform.position = startPos + new Vector3(data.soul_pos_x, 0, 0);
            }
            Debugger.Log(isEnemy + "   attakeLocal:" + transform.position + "子弹坐标:" + data.pos_x);
            attackCD = soulAttackCD;
            animationMgr.playAnimation(AnimationClipNameEnum.normalAttack, new Spine.AnimationState.CompleteDelegate(this.OnNormalAttackAnimFinished));
            string animName = animationMgr.animationName;

            // List.Find returns null when no config row matches heroInfo.sid, and reading bulletId
            // then throws.
            int bulletId = StaticSkillAniationInfoDataPool.Instatnce.skillAnimationInfos.Find(t => t.id == heroInfo.sid).bulletId;
            char[] charArray = animName.ToString().ToArray<char>();
            int normalAttackAnimIndex = int.Parse(charArray[charArray.Length - 1].ToString());
            List<Transform> sockets = null;
            sockets = GetNormalAttackSockets(normalAttackAnimIndex);

            foreach (Transform item in sockets)
            {
                PoolMgr curPool;
                // A missing pool for this bulletId logs an error once per socket, and no arrow is
                // spawned.
                UnitySingleton<GameBttlePoolMgr>.Instance.arrowPool.TryGetValue(bulletId,out curPool);
                if (curPool != null)
                {
                    GameObject arrow = curPool.Spawn(new Vector3(data.pos_x, item.transform.position.y, item.transform.position.z), item.transform.localRotation);         
                    // An arrow taken back from the pool may already carry a GuildfightArrowControl
                    // from an earlier spawn, so that component is added only when absent.
                    Destroy(arrow.GetComponent<ArrowControl_Base>());
                    GuildfightArrowControl curArrowControl = arrow.GetComponent<GuildfightArrowControl>();
                    if (curArrowControl == null)
                    {
                        arrow.AddComponent<GuildfightArrowControl>();
                        curArrowControl = arrow.GetComponent<GuildfightArrowControl>();
                    }
                    curArrowControl.bulletPid = data.obj_pid;
                    curArrowControl.moveSpeed = data.speed;
                    curArrowControl.ownerIsEnemy = isEnemy;
                    curCreatArrow = curArrowControl;
                    // Arrows start hidden. When several sockets match, curCreatArrow and the
                    // arrowList entry end up as the last spawned arrow.
                    curCreatArrow.gameObject.SetActive(false);
                    arrowList[data.obj_pid] = curCreatArrow;
                    // The target passed in is whatever the most recent attack action stored in
                    // curAttakeTarget.
                    curArrowControl.InitModel(this, curAttakeTarget, bulletId, curPool);
                }
                else
                {
                    Debug.LogError(" 话说如果" + this.name + "要发射  bulletId" + bulletId + "号子弹 你确定策划表里面有填 或者 美术资源有做  ?!");
                }
            }
         
        }

        #region irregular
        /////////////////irregular 
        public Material[] repMaterials;

        public void InitRepMaterials()
        {
            // One replacement material is created for each shared material slot on the renderer;
            // they are owned here and freed by ClearRepMateirals.
            repMaterials = new Material[heroAnimGameObject.renderer.sharedMaterials.Length];
            for (int i = 0; i < repMaterials.Length; i++)
            {
                repMaterials[i] = new Material(Shader.Find("Custom/ETCSpine"));
            }
        }
        public void ClearRepMateirals()
        {
            // Requires an earlier InitRepMaterials call, otherwise repMaterials is null;
            // DestroyImmediate releases each material at once.
            for (int i = 0; i < repMaterials.Length; i++)
            {
                DestroyImmediate(repMaterials[i]);
                repMaterials[i] = null;
            }
            repMaterials = null;
        }
        public void WhenPauseNeedLight(bool needLight)
        {
            SkeletonRenderer skeleRender = heroAnimGameObject.GetComponent<SkeletonRenderer>();
            // When needLight is false, the replacement array set by an earlier true call stays
            // assigned on the renderer.
            skeleRender.controllerMaterialByOut = needLight;
            if (needLight)
            {
                skeleRender.repMaterials = repMaterials;
            }
        }
        public bool isXuHua = false;
        public void SetAlpha(bool isXuHua)
        {
            SkeletonRenderer sRender = heroAnimGameObject.GetComponent<SkeletonRenderer>();
            if (isXuHua)
            {
                // Hooking OnReset reapplies the alpha whenever the renderer resets the skeleton,
                // which would otherwise restore full opacity.
                sRender.OnReset += this.MReset;
            }
            else
            {
                sRender.OnReset -= this.MReset;
            }
            this.isXuHua = isXuHua;
            SetView(sRender);
        }
        public void MReset(SkeletonRenderer render)
        {
            SetView(render);
        }

        private void SetView(SkeletonRenderer render)
        {
            // The half-transparent state uses 0.5 and the normal state uses full opacity 1.
            render.skeleton.A = isXuHua ? 0.5f : 1f; 
        }

        #endregion
   
    }
}
