/*
 * Holds the current guild-fight level state and carries out the side effects of entering each
 * state. Awake publishes the instance as current. mStart raises the global start signal, switches
 * to the guild ready-fight scene and enters fight. Fight opens the fight panel, activates the
 * matrix manager and sends the war-ready message. reallyEnd hides the scene and returns the game
 * to its start state.
 */
using UnityEngine;
using Core;
using DG.Tweening;

namespace com.lorlatra.battlemodule
{
	public class CurGuildFightManager : MonoBehaviour
	{
		public static CurGuildFightManager current;

		/// <summary>
		/// Starts as reallyEnd, but the field is set directly, so its side effects do not run until
		/// SwitchState is called.
		/// </summary>
		public GuildFightCurLevelState curLevelState = GuildFightCurLevelState.reallyEnd;
		
		public bool start;

		public void SwitchState(GuildFightCurLevelState curNewLevelState, params object[] args)
		{
			curLevelState = curNewLevelState;
			switch (curLevelState)
			{
				case GuildFightCurLevelState.none:
					break;
				case GuildFightCurLevelState.ready:
					break;
				case GuildFightCurLevelState.fight:
					GameTools.OpenPanelID(PANEL_ID.GuildResWarFightPanel, null);
					UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.gameObject.SetActive(true);
					GGameMsgProcess.GetInstance().SendWarReadyMessage();
					break;
				case GuildFightCurLevelState.end:
					break;
				case GuildFightCurLevelState.reallyEnd:
					Singleton<SceneMgr>.Instance.HideCurrentScene();
					Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);
					break;
			}
		}



		public void Awake()
		{
			current = this;
		}

		public virtual void mStart()
		{
			this.start = true;

			if (GameTools.startSignal != null)
				GameTools.startSignal.Invoke();
			
			Singleton<SceneMgr>.Instance.SwitchingScene(SceneId.GuildReadyFightScene);
			SwitchState(GuildFightCurLevelState.fight);
		}

	}
}
