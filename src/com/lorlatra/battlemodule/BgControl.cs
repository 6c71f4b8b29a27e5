/*
 * Drives the battle background. It tracks a sub-state from the ready, start and end messages, pans
 * the MainView camera horizontally inside its own BoxCollider's bounds, and turns taps on the
 * background into mothership skill casts. During readying, StartMoveCamera starts an automatic
 * sweep. Update moves right and then left until the left edge, where it broadcasts the finish
 * message; any drag or click also broadcasts that message. Start has to run before panning,
 * because it finds MainView and caches the bounds and the TweenPosition. Every horizontal limit is
 * the collider's x range reduced by CameraShakeMgr's half-width.
 */
using UnityEngine;
using System.Linq;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
public class BgControl : MonoBehaviour
{
    public enum SubState
    {
        none,
        ready,
        active,
        dead
    }

    /// <summary>
    /// Set in Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static BgControl current;

    public SubState curState;

    public TweenPosition tween;

    /// <summary>
    /// Only entering the active state runs extra logic; switching to the current state does
    /// nothing.
    /// </summary>
    public void SwitchState(SubState newState)
    {
        if (curState != newState)
        {
            curState = newState;
            switch (curState)
            {
                case SubState.active:
                    on_before_active();
                    break;
            }
        }
    }

    void Awake()
    {
        current = this;
    }

    /// <summary>
    /// Returns null when ArmyManager has no motherships or the first mothership has no data; only
    /// the first mothership is considered.
    /// </summary>
    public MotherShipData curMotherShipData
    {
        get
        {
            if (ArmyManager.Current.motherShips != null && ArmyManager.Current.motherShips.Length > 0 && ArmyManager.Current.motherShips[0].motherShipData != null)
            {
                return ArmyManager.Current.motherShips[0].motherShipData;
            }

            return null;
        }
    }

    /// <summary>
    /// These subscriptions match OnDisable one for one, so a new message needs a removal there too.
    /// </summary>
    void OnEnable()
    {
        Messenger.AddListener("ReadyFight".ToString(), StartReady);
        Messenger.AddListener("ReadyFight_startMoveCamera".ToString(), StartMoveCamera);
        Messenger.AddListener("ReadyFight_finishMoveCamera".ToString(), finishMoveCamera);

        Messenger.AddListener("StartFight".ToString(), StartActive);
        Messenger.AddListener("EndFight".ToString(), StartDead);
    }

    //	桌面2  有缩放效果 View
    public Transform mainView;	//MainView 的 Transform	
    public Camera mainViewCamera;

    void Start()
    {
        mainView = transform.Find("/MainView");//Find sth In Scene Root
        mainViewCamera = mainView.Find("MainCamera").GetComponent<Camera>();

        // The bounds are read only once here, so moving or resizing the collider later does not
        // change the camera limits.
        bounds = gameObject.GetComponent<BoxCollider>();
        if (bounds == null)
        {
            bounds = gameObject.AddComponent<BoxCollider>();
        }

        _bottomleft = bounds.bounds.min;
        _topright = bounds.bounds.max;

        tween = mainView.GetComponent<TweenPosition>();
        // The tween stays off until on_before_active turns it on for fights not driven locally.
        tween.enabled = false;
    }


    public float smooth = 1f;
    public Vector2 curDelta = Vector3.zero;
    public Collider bounds;
    public Vector3 _bottomleft;
    public Vector3 _topright;
    public const int speed = 15;

    /// <summary>
    /// 1 x正方向 -1 反方向
    /// </summary>
    public int isMoveCamera;

    /// <summary>
    /// Automatic sweep at speed 15 units per second. It moves right to the right limit, flips to
    /// -1, moves left and broadcasts the finish message at the left limit; finishMoveCamera then
    /// resets isMoveCamera to 0. With limits -10..10 each leg takes about 1.33 s.
    /// </summary>
    void Update()
    {
        if (isMoveCamera == 0 || mainView == null)
        {
            return;
        }

        float posX = mainView.transform.position.x;
        float posY = mainView.transform.position.y;
        float posZ = mainView.transform.position.z;

        if (isMoveCamera > 0)
        {
            posX += Time.deltaTime * speed;
            if (posX >= _topright.x - UnityNormalSingleton<CameraShakeMgr>.Instance.HalfWith)
            {
                isMoveCamera = -1;
            }

        }
        else if (isMoveCamera < 0)
        {

            posX -= Time.deltaTime * speed;
            if (posX <= _bottomleft.x + UnityNormalSingleton<CameraShakeMgr>.Instance.HalfWith)
            {
                Messenger.Broadcast("ReadyFight_finishMoveCamera");
            }
        }

        // The clamp stops the last frame's step from overshooting either limit.
        posX = Mathf.Clamp(posX, _bottomleft.x + UnityNormalSingleton<CameraShakeMgr>.Instance.HalfWith, _topright.x - UnityNormalSingleton<CameraShakeMgr>.Instance.HalfWith);
        mainView.transform.position = new Vector3(posX, posY, posZ);
    }

    void OnDisable()
    {
        Messenger.RemoveListener("ReadyFight".ToString(), StartReady);
        Messenger.RemoveListener("ReadyFight_startMoveCamera".ToString(), StartMoveCamera);
        Messenger.RemoveListener("ReadyFight_finishMoveCamera".ToString(), finishMoveCamera);

        Messenger.RemoveListener("StartFight".ToString(), StartActive);
        Messenger.RemoveListener("EndFight".ToString(), StartDead);

    }


    public void StartReady()
    {
        SwitchState(SubState.ready);
    }

    public void StartActive()
    {
        SwitchState(SubState.active);
    }

    public void StartDead()
    {
        SwitchState(SubState.dead); 
    }

    public void on_before_active()
    {
        // The camera is reset to the left limit except in the guide battle's fight-start state.
        if(Singleton<GameStateManager>.Instance.fsm.curStateName!=
            GameStateManager.LevelState.newBattleGuidefightStart.ToString())
        {
            restCamera();
        }
        

      
        	//远程 不需要
		if (GameMain.Instance.dataPool.shareFightData.readyFightModel.isDriverByLocal == false) 
	    {
		    // The tween waits for whatever SpawnInterval returns for the left army's last index,
		    // plus one second. While it is active, drags and clicks in the active state are
		    // ignored.
		    tween.delay = UnityNormalSingleton<WarmFightAnimationLogicMgr>.Instance.SpawnInterval(GameMain.Instance.dataPool.shareFightData.leftArmyData.ToArray().Count() - 1) + 1;
		    tween.enabled = true;
	    }
    }

    /// <summary>
    /// NGUI drag callback. The pixel delta is scaled to world units by pixelSizeAdjustment and
    /// negated, so the view moves against the finger. Dragging is refused once dead, or while
    /// active with the tween running.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (isMoveCamera != 0)
        {
            Messenger.Broadcast("ReadyFight_finishMoveCamera");
        }

        if (curState == SubState.dead)
        {
            return;
        }

        if (curState == SubState.active && tween.isActiveAndEnabled == true)
        {
            return;
        }

        curDelta = delta * UnityNormalSingleton<CameraShakeMgr>.Instance.pixelSizeAdjustment * -1f;
        MoveCamera();
    }

    /// <summary>
    /// Casting needs the active state, no running tween, a selected skill and a hovered object that
    /// is a BgControl, so taps landing on UI elements do not cast.
    /// </summary>
    public void OnClick()
    {
        if (isMoveCamera != 0)
        {
            Messenger.Broadcast("ReadyFight_finishMoveCamera");
        }

        if (curState != SubState.active)
        {
            return;
        }

        if (curState == SubState.active && tween.isActiveAndEnabled == true)
        {
            return;
        }

        //当前点击的 点不是战斗图  return  防止 踩到 UI
        if (curMotherShipData != null && curMotherShipData.curSelectMotherShipSkill != null && UICamera.hoveredObject != null && UICamera.hoveredObject.GetComponent<BgControl>() != null)
        {
            //战斗中 还有 技能值 同时当前选择 7技能 不为null
            UseCurSelectMotherShipSkill(UICamera.lastWorldPosition);
        }

    }

    /// <summary>
    /// When set, UseCurSelectMotherShipSkill accepts only positions within 10 units of rightPos.
    /// </summary>
    public bool needCheckPos;

    public Vector2 rightPos;


    /// <summary>
    /// 右边 UseCurSelectMotherShipSkill 技能 发出 预警颜色,点击技能放出， 区分点击目标位置的点击坐标
    /// </summary>
    /// <param name="usePos">Use position.</param>
    public void UseCurSelectMotherShipSkill(Vector2 usePos)
    {
        //没技能 选择
        if (curMotherShipData != null && curMotherShipData.curSelectMotherShipSkill == null)
        {
            return;
        }

        // The gates run in order: position gate, navigable area, hero ultimate pause, morale,
        // cooldown. The first failing gate returns without casting or clearing the selection.
        if (needCheckPos && Vector3.Distance(usePos, rightPos) > 10f)
        {
            return;
        }

        #region 限制坐标1
        //超出 点击区域
        if (!PolyNav2D.current.PointIsValid(usePos))
        {
            JNDebugger.Debugger.Log("超出范围 !?");
            return;
        }
        #endregion

        #region 英雄技能的释放限制

        //英雄放大招时 母舰技能 不能释放
        if (CurLevelManager.current.isStop)
        {
            JNDebugger.Debugger.Log("当前有英雄在放大招呢!?");
            return;
        }
        #endregion

        #region 士气值
        // Morale must be at least the cost, e.g. 30 morale passes for a cost of 30 and 29 fails.
        if (curMotherShipData.curMorale < curMotherShipData.curSelectMotherShipSkill.moralUse)
        {
            JNDebugger.Debugger.Log("士气值是否不足 !?");

            return;
        }
        #endregion

        #region 母舰技能正在 Cd
        if (curMotherShipData.curSelectMotherShipSkill.isCD)
        {
            JNDebugger.Debugger.Log("当前 选择 母舰技能 正在CD ing");
            return;
        }
        #endregion

        JNDebugger.Debugger.Log(" 母舰技能释放信号 ");
        // After the broadcast and UseSkill the selection is cleared, so each successful cast needs
        // a fresh skill selection before the next tap.
        Messenger.Broadcast<Vector2, SkillDataV2>("motherShipStartUseSkill", usePos, (SkillDataV2)curMotherShipData.curSelectMotherShipSkill);

        //母舰技能 执行的 地点 在 PVE  或PVP 中由 驱动器 方 触发，母舰对象 创建该技能 时间， 这里策划 的 技能概念 
        ArmyManager.Current.motherShips[0].UseSkill(curMotherShipData.curSelectMotherShipSkill, usePos);

        //发动技技能之后 ， 重置 curMotherShipData.curSelectMotherShipSkill 变量
        curMotherShipData.ClearCurMotherShipSkill();

    }

    /// <summary>
    /// Starts the right-then-left sweep run by Update.
    /// </summary>
    public void StartMoveCamera()
    {
        isMoveCamera = 1;
    }

    public void finishMoveCamera()
    {
        isMoveCamera = 0;
    }

    /// <summary>
    /// Applies one drag step of curDelta.x and clamps it to the same limits as the sweep; y and z
    /// are kept.
    /// </summary>
    public void MoveCamera()
    {
        float posX = mainView.transform.position.x;
        float posY = mainView.transform.position.y;
        float posZ = mainView.transform.position.z;
        posX += curDelta.x;

        posX = Mathf.Clamp(posX, _bottomleft.x + UnityNormalSingleton<CameraShakeMgr>.Instance.HalfWith, _topright.x - UnityNormalSingleton<CameraShakeMgr>.Instance.HalfWith);
        mainView.transform.position = new Vector3(posX, posY, posZ);
    }

    /// <summary>
    /// Puts the view at the left limit, the same point where the sweep ends.
    /// </summary>
    public void restCamera()
    {
        mainView.transform.position = new Vector3(_bottomleft.x + UnityNormalSingleton<CameraShakeMgr>.Instance.HalfWith, mainView.transform.position.y, mainView.transform.position.z);
    }

}
}
