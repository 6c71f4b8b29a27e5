/*
 * Drives the Spine animation of a guild-fight hero and turns keyframe events into actions.
 * playAnimation picks the clip and loop mode and hooks the event and completion handlers. Each
 * event string is parsed into commands that are kept in a field. Commands that are not skipped are
 * sent by name, through SendMessage, to same-named methods here, such as hL, p_music and
 * normalAttack. normalAttack reads the stored commands for melee hit-effect settings and spawns
 * delayed effects on the target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using com.lorlatra.battlemodule;

	 public class GuildFightHeroAnimationMgr : MonoBehaviour
	{
		public bool isAttakeAnimationIng;

		public GuildFightHeroModel owner;
		public SkeletonAnimation skeletonAnimation;
		public String animationName;

		private List<AnimatorMgr.CommandInfo> commands;

		private Spine.AnimationState.CompleteDelegate completeHandler;

		public void playAnimation(AnimationClipNameEnum animationClipName, Spine.AnimationState.CompleteDelegate onAnimationCompeleteHandler = null)
		{
			string realAnimationName = string.Empty;
			//播放

			skeletonAnimation.loop = true;
			switch ( animationClipName) {
				case AnimationClipNameEnum.none:
					realAnimationName = animationClipName.ToString();
					break;
				case AnimationClipNameEnum.stand:
					realAnimationName = animationClipName.ToString();
					break;
				case AnimationClipNameEnum.run:
					realAnimationName = animationClipName.ToString();
					break;
				case AnimationClipNameEnum.normalAttack:
					realAnimationName = owner.noramlAttackName();
					isAttakeAnimationIng = true;
                    skeletonAnimation.loop = false;
					break;
				case AnimationClipNameEnum.dead:
					realAnimationName = animationClipName.ToString();
					skeletonAnimation.loop = false;
					break;
				case AnimationClipNameEnum.win:
					realAnimationName = animationClipName.ToString();
					break;
			}

			// Nothing is reset when the clip is unchanged, so a repeated request neither restarts
			// the clip nor swaps its handlers.
			if (animationName != realAnimationName)
			{
				animationName = realAnimationName;
                skeletonAnimation.AnimationName = animationName;
                if (animationClipName == AnimationClipNameEnum.normalAttack)
                {
                   Spine.Animation normalAnimation = skeletonAnimation.state.Data.skeletonData.FindAnimation(realAnimationName);
                   // Makes the attack clip last 0.5 seconds whatever its length. For example, a
                   // 1.5 s clip gets timeScale 3.
                   skeletonAnimation.timeScale = normalAnimation.Duration / 0.5f;//攻击后0.5秒收到攻击（如拳头挥到侧脸）
                }
                else
                {
                    skeletonAnimation.timeScale = 1f;
                }

                // Removing before adding keeps a single subscription however many clips are
                // played.
                skeletonAnimation.state.Event -= handleTriggerAnimationCommand;
                skeletonAnimation.state.Event += handleTriggerAnimationCommand;
                // Detaches the handler stored from the previous call before storing and attaching
                // the new one.
                skeletonAnimation.state.Complete -= completeHandler;
                completeHandler = onAnimationCompeleteHandler;
                skeletonAnimation.state.Complete += onAnimationCompeleteHandler;
			}
		}

		 /// <summary>
		 /// Animator 刻帧触发指令处理
		 /// </summary>
		 public void handleTriggerAnimationCommand(Spine.AnimationState state,int trackIndex,Spine.Event e)
		 {
			 if (e == null || string.IsNullOrEmpty(e.String))
			 {
				 return;
			 }
            // Stored so that normalAttack, which runs through SendMessage while this loop is
            // going, can find the trigger_jinzhan_baodian_effect entry from the same event.
            commands = AnimatorMgr.event_ParseAnimationSystemCommand(e.String);
			 foreach (AnimatorMgr.CommandInfo curCommand in commands)
			 {
				 if (curCommand.command == "trigger_jinzhan_baodian_effect")
				 {
					 continue;
				 }

				 if (isSkillHurtCommand(curCommand))
				 {
					 continue;
				 }

				 // Calls the method whose name matches the command on this GameObject's
				 // components, with the command as its argument.
				 SendMessage(curCommand.command, curCommand);
			 }
		 }

		 /// <summary>
		 /// Counts as a hurt command if it is "tsfx", "zp" or the name of any EffectTypeV2 value;
		 /// those are skipped rather than sent.
		 /// </summary>
		 public bool isSkillHurtCommand(AnimatorMgr.CommandInfo curCommand)
		 {
			 if (curCommand.command == "tsfx")
			 {
				 return true;
			 }

			 if (curCommand.command == "zp")
			 {
				 return true;
			 }

			 EffectTypeV2[] effectEnums = (EffectTypeV2[])Enum.GetValues(typeof(EffectTypeV2));
			 foreach (EffectTypeV2 curEffectEnum in effectEnums)
			 {
				 if (curEffectEnum.ToString() == curCommand.command)
				 {
					 return true;
				 }
			 }


			 return false;
		 }

		 public void hL(AnimatorMgr.CommandInfo commandInfo)
		 {
			 AppFacade.Instance.SendMessageCommand("hL", new object[] { commandInfo.content[0], this.transform });
		 }

		 public void p_music(AnimatorMgr.CommandInfo commandInfo)
		 {
			 Messenger.Broadcast<string[]>("p_music", commandInfo.content);
		 }

		 public void normalAttack(AnimatorMgr.CommandInfo command)
		 {
			 // AI type 0 spawns melee hit effects on the current target; any other type calls
			 // HeroAttack_YouDanDao instead.
			 if ((int)owner.heroVo.ai_Type == 0)
			 {
				 AnimatorMgr.CommandInfo curCommand = commands.Find((AnimatorMgr.CommandInfo  t) =>
				 {
					return t.command == "trigger_jinzhan_baodian_effect";
				 });

				 if (curCommand != null)
				 {
					 string iconName = curCommand.content[0];
					 
					 string config_PATH = ResourcePath.FxTmp.normalAttackBaoDian.configPrePath + "/" + iconName;
					 trigger_jinzhan_baodian_effect baoDianConfig = NGUITools.LoadAsset<trigger_jinzhan_baodian_effect>(config_PATH);

					 // True when this hero stands to the right of its target, which mirrors the
					 // effect angle.
					 bool isAttackerRight = transform.position.x > owner.curAttakeTarget.transform.position.x;
					 for (int i = 0; i < baoDianConfig.baodians.Count; i++)
					 {
						 trigger_jinzhan_baodian_effect.BaoDian baodian = baoDianConfig.baodians[i];
						 StartCoroutine(SetBeNormalAttackEffect(baodian, owner.curAttakeTarget, isAttackerRight));
					 }
				 }
			 }
			 else
			 {
                 owner.HeroAttack_YouDanDao();
			 }
		 }

		 IEnumerator SetBeNormalAttackEffect(trigger_jinzhan_baodian_effect.BaoDian curConfig, GuildFightHeroModel beAttacker, bool isAttackerRight)
		{
			// The delay is counted in frames of 1/30 s, so a delay of 6 waits 0.2 seconds.
			yield return new WaitForSeconds(0.033333335f * curConfig.delay);//timeSec每0.03秒一帧

			// The target may be gone after the wait, and then no effect is spawned.
			if (beAttacker != null)
			{
				string loadPath = ResourcePath.FxTmp.normalAttackBaoDian.prefabPrePath + "/"+curConfig.fxName;
				GameObject fxPrefab = NGUITools.LoadAsset<GameObject>(loadPath);
				GameObject fx = Instantiate(fxPrefab) as GameObject;
				// Parents the effect to the target's hit point and zeroes its offset so it follows
				// the target.
				fx.transform.parent = beAttacker.beAttackedPos;
				fx.transform.localPosition = Vector3.zero;
				fx.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, isAttackerRight ? curConfig.angle : -curConfig.angle));
			}
		}
	}
