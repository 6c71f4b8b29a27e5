/*
 * Plays the mothership fight sequence as a small state machine over State: none, showAttackEffect,
 * showFnishEffect and flyToEnd. Each Before_ hook starts a vp_Timer whose delay comes from
 * shipFightConfig and whose callback calls SwitchState for the next state, so the sequence
 * advances by time rather than by Update. SwitchState runs the old state's After_ hook before the
 * new state's Before_ hook, and OnDisable runs the current state's After_ hook. After the flyToEnd
 * delay it broadcasts show_shipFire_resoult. After_flyToEnd moves both ship icons under anchor and
 * lists the ships' effects; it is reached through OnDisable, because no switch leaves flyToEnd.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class ShipBattlePanel : MonoBehaviour
{
    public Animator anim;
    public GameObject fightanimObj;

    public UI2DSprite leftShipIcon;
    public UIGrid leftBuffLit;
    [Header("左边 投射物集合")]
    public List<GameObject> left_TouShe_list;
    [Header("左边 命中集合")]
    public List<GameObject> left_MingZhong_list;
    [Header("左边 胜利特效")]
    public GameObject left_win_Fx;
    [Header("左边 失败特效")]
    public GameObject left_fail_Fx;
    public UI2DSprite rightShipIcon;
    public UIGrid rightBuffLit;
    [Header("右边 投射物集合")]
    public List<GameObject> right_TouShe_list;
    [Header("右边 命中集合")]
    public List<GameObject> right_MingZhong_list;
    [Header("右边 胜利特效")]
    public GameObject right_win_Fx;
    [Header("右边 失败特效")]
    public GameObject right_fail_Fx;
    [Header("左边 飞行轨迹第二点")]
    public Transform left_second_pos;
    [Header("右边 飞行轨迹第二点")]
    public Transform right_second_pos;
    [Header("左边 飞行轨迹到达点")]
    public Transform leftToPosition;
    [Header("右边 飞行轨迹到达点")]
    public Transform rightToPosition;
    [Header("左边母舰名")]
    public UILabel labLeftShipName;
    public UILabel labLeftAtkPower;
    [Header("右边母舰名")]
    public UILabel labRightShipName;
    public UILabel labRightAtkPower;
    public UI2DSprite spr2DNameBgLeft;
    public UI2DSprite spr2DNameBgRight;

    /// <summary>
    /// The current phase. Update dispatches on it each frame, and SwitchState compares against it
    /// to skip repeated switches.
    /// </summary>
    public State state;
    /// <summary>
    /// Parent for both ship icons at the end; it must have children named _leftList and _rightList,
    /// each with a UIGrid.
    /// </summary>
    public Transform anchor;
    public UIRoot root;

    /// <summary>
    /// Enabling always restarts at Before_none without going through SwitchState. The state field
    /// is reset to none here first, so Update and OnDisable act on the restarted sequence.
    /// </summary>
    public void OnEnable()
    {
        state = State.none;
        Before_none();
    }

    public void OnDisable()
    {
        // Only the After_ hook runs here; state itself stays as it is until OnEnable resets it.
        switch (state)
        {
            case State.none:
                After_none();
                break;
            case State.showAttackEffect:
                After_showAttackEffect();
                break;
            case State.showFnishEffect:
                After_showFnishEffect();
                break;
            case State.flyToEnd:
                After_flyToEnd();
                break;
        }
    }

    public void Update()
    {
        switch (state)
        {
            case State.none:
                On_none();
                break;
            case State.showAttackEffect:
                On_showAttackEffect();
                break;
            case State.showFnishEffect:
                on_showFnishEffect();
                break;
            // flyToEnd has no per-frame hook.
            case State.flyToEnd:
                break;
        }
    }

    //初始
    public void Before_none()
    {
        //母舰初始化
        GameTools.ShowMotherShipPicIcon(leftShipIcon, Singleton<ShipFightModel>.Instance.letfShipData.shipId);
        // Both icons are filled from the ShipFightModel ship ids before the entry animation
        // starts.
        GameTools.ShowMotherShipPicIcon(rightShipIcon, Singleton<ShipFightModel>.Instance.rightShipData.shipId);

        // The fight effects object stays hidden until Before_showAttackEffect.
        fightanimObj.SetActive(false);
        // Two nested timers run here. The Animator is enabled 0.1 s after this call, and
        // showAttackEffect begins EnterSceneTime later; with EnterSceneTime 2 that is about 2.1 s
        // after enabling.
        vp_Timer.In(0.1f, () =>
        {
            //开始动画
            anim.enabled = true;
            //切换状态
            vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime, () =>
            {
                SwitchState(State.showAttackEffect);
            });

        });

        InitLabShipName();
        InitNameBg(true, spr2DNameBgLeft);
        InitNameBg(false, spr2DNameBgRight);
    }

    void InitNameBg(bool isLeft, UI2DSprite spr2DNameBg)
    {
        var strName = isLeft ? "Left" : "Right";
        // First tries to load preTopPath/Left or preTopPath/Right as an asset and use it as a
        // Sprite.
        var unit = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.loadImmediate(GameTools.GetArrStringToString(new string[]{
            ResourcePath.Model.Hero.preTopPath,"/",strName
        }), CyraNia.Resource.ResourceType.ASSET);
        Sprite spr = unit.Asset as Sprite;


        if (!spr)
        {

            // If that gave no Sprite, the same path is loaded as a Sprite resource and used as a
            // Texture2D. It is wrapped in a Sprite that covers the whole texture with its pivot at
            // bottom centre; a 256 by 64 texture gives Rect(0, 0, 256, 64).
            var unit2 = UnitySingleton<CyraNia.Resource.ResourcesManager>.Instance.loadImmediate(GameTools.GetArrStringToString(new string[]{
            ResourcePath.Model.Hero.preTopPath,"/",strName
        }), CyraNia.Resource.ResourceType.Sprite);
            Texture2D tex = unit2.Asset as Texture2D;
            spr = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0));
            spr.name = strName;

        }

        spr2DNameBg.sprite2D = spr;

    }




    void InitLabShipName()
    {
        labLeftShipName.text = GameMain.Instance.dataPool.roleModel.nickname;
        // The float attack power is cast to int, which drops the fraction, so 1234.9 shows as
        // 1234.
        int atkPower = (int)Singleton<ShipFightModel>.Instance.letfShipData.GetProp<float>(global::com.lorlatra.battlemodule.ShipProp.atkShipPower).Value;
        labLeftAtkPower.text = atkPower.ToString();

        // For these two battle types the right name is a fixed text from the error-code table
        // instead of enemyName.
        if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE ||
            GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_EVENT)//NPC和事件
        {
            labRightShipName.text = GameTools.GetErrCodeText(3116);
        }
        else
        {
            labRightShipName.text = GameMain.Instance.dataPool.shareFightData.readyFightModel.enemyName;
        }
        atkPower = (int)Singleton<ShipFightModel>.Instance.rightShipData.GetProp<float>(global::com.lorlatra.battlemodule.ShipProp.atkShipPower).Value;
        labRightAtkPower.text = atkPower.ToString();
    }

    void ShowShipEquipEcmInfos(global::com.lorlatra.battlemodule.MotherShipData shipData, List<GameObject> touShe_List)
    {
    }

    void ShowDianZiZhanFire(global::com.lorlatra.battlemodule.MotherShipData curShipData, UIGrid curGird, global::com.lorlatra.battlemodule.SideType type)
    {
        // Each entry is an object[] of side, effect type, id and strength, which is handed to the
        // spawned grid items.
        ArrayList vk=new ArrayList();
        // Adds one entry per ECM info of every effect type on curShipData.
        foreach (ShipEquipBuffType eScmType in curShipData.EcmInfos.Keys)
        {
            List<global::com.lorlatra.battlemodule.MotherShipData.ShipEquipData.ECMInfo> eCMInfos = null;
           if(curShipData.EcmInfos.TryGetValue(eScmType,out eCMInfos))
            {
                for (int i = 0; i < eCMInfos.Count; i++)
                {
                    vk.Add(new object[]{curShipData.sideType,eScmType,eCMInfos[i].ecmid,eCMInfos[i].strength});
                }
            }   
        }

        // Cleared after the ECM entries are collected and before the equipment entries are added;
        // each of the two calls from After_flyToEnd clears it.
        Singleton<ShipFightScene_BebuffGrid_Model>.Instance.ClearShipBebuff();//清空母舰获得的buff
        // Equipment comes from the shared fight data's left or right mothership, chosen by type,
        // while each entry's side is still curShipData.sideType.
        var shipData = type == global::com.lorlatra.battlemodule.SideType.Left ? GameMain.Instance.dataPool.shareFightData.leftMotherShip : GameMain.Instance.dataPool.shareFightData.rightMotherShip;
        for (int i = 0; i < shipData.shipEquips.Count; i++)
        {
            // Equipment without addRateValues adds no entry.
            if (shipData.shipEquips[i].addRateValues != null)
            {
                vk.Add(new object[] { curShipData.sideType, shipData.shipEquips[i].addRateValues.ZhiYuanType,
                    shipData.shipEquips[i].addRateValues.Id, shipData.shipEquips[i].addRateValues.Strength });
            }
        } 


               var path=GameTools.GetArrStringToString(new string[]{
                    UI.DragItem.prePath,"/",UI.DragItem.ShipEquipDeBuffGrid
                });
        // The coroutine runs on GameMain.Instance, not on this panel, because this panel is being
        // disabled when After_flyToEnd is reached from OnDisable.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(curGird, vk, path, 1f));
    }

    public void On_none()
    {
    }

    public void After_none()
    {

    }

    //展示攻击特效
    public void Before_showAttackEffect()
    {
        JNDebugger.Debugger.Log("开始 命中效果的展示" + Time.time);
        // The effects object is shown here for the first time in the sequence.
        fightanimObj.SetActive(true);
        ShowBeEcms(Singleton<ShipFightModel>.Instance.letfShipData, left_MingZhong_list);
        ShowBeEcms(Singleton<ShipFightModel>.Instance.rightShipData, right_MingZhong_list);
        // showFnishEffect starts EnterSceneTime2 seconds later.
        vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime2, () =>
        {
            //切换状态
            SwitchState(State.showFnishEffect);
        });
    }

    //展示被攻击特效
    void ShowBeEcms(global::com.lorlatra.battlemodule.MotherShipData shipData, List<GameObject> beAttacked_fxs)
    {
        foreach (ShipEquipBuffType type in shipData.EcmInfos.Keys)
        {
            // With a type value of 3, the effect at index 2 is activated. Types absent from
            // EcmInfos leave their effects as they were.
            int index = (int)type - 1;//因为配置的第一种状态值为1
            beAttacked_fxs[index].gameObject.SetActive(true);
        }
    }

    public void On_showAttackEffect()
    {

    }

    public void After_showAttackEffect()
    {
        // Stops the entry Animator once the hit phase ends.
        anim.enabled = false;
    }

    public void Before_showFnishEffect()
    {
        // A value of 1 means the left ship won and 0 means the right ship won. For any other value
        // no result effect is shown, but the timer still moves on to flyToEnd.
        if (Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 1)//左边胜利
        {
            left_win_Fx.gameObject.SetActive(true);
            // The winner's effect object is activated, and the loser's fail effect plays by
            // enabling its Animator.
            right_fail_Fx.GetComponent<Animator>().enabled = true;
        }
        else if (Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 0)
        {
            right_win_Fx.gameObject.SetActive(true);
            left_fail_Fx.GetComponent<Animator>().enabled = true;
        }

        vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime3, () =>
        {
            //切换状态
            SwitchState(State.flyToEnd);
        });
    }



    public void on_showFnishEffect()
    {

    }

    public void After_showFnishEffect()
    {

    }

    //飞行到结算
    public void Before_flyToEnd()
    {
        // The UIRoot above this panel is cached in root.
        root = NGUITools.FindInParents<UIRoot>(this.gameObject);

        // After EnterSceneTime4 the result screen is requested by message, and state stays
        // flyToEnd.
        vp_Timer.In(Singleton<ShipFightModel>.Instance.shipFightConfig.EnterSceneTime4, () =>
{
    //展示结果界面
    Messenger.Broadcast("show_shipFire_resoult");
});


    }

    public void After_flyToEnd()
    {
        //添加记录母舰获得的效果
        ShowDianZiZhanFire(Singleton<ShipFightModel>.Instance.letfShipData, anchor.transform.Find("_leftList").GetComponent<UIGrid>(), global::com.lorlatra.battlemodule.SideType.Left);
        // Each icon gets its own material copy, so setting _IfMask to 1 changes only that icon and
        // not other widgets sharing the original material.
        Material mat = new Material(leftShipIcon.material);
        mat.CopyPropertiesFromMaterial(leftShipIcon.material);
        mat.SetFloat("_IfMask", 1);
        leftShipIcon.material = mat;
        // The icon is moved under anchor and takes the target's local position and scale.
        leftShipIcon.transform.parent = anchor.transform;
        leftShipIcon.transform.localPosition = leftToPosition.localPosition;
        leftShipIcon.transform.localScale = leftToPosition.localScale;
        // Tells NGUI the parent changed, so the widget reattaches to the panel above its new
        // parent.
        NGUITools.MarkParentAsChanged(leftShipIcon.gameObject);

        ShowDianZiZhanFire(Singleton<ShipFightModel>.Instance.rightShipData, anchor.transform.Find("_rightList").GetComponent<UIGrid>(), global::com.lorlatra.battlemodule.SideType.Right);
        Material mat02 = new Material(rightShipIcon.material);
        mat02.CopyPropertiesFromMaterial(rightShipIcon.material);
        mat02.SetFloat("_IfMask", 1);
        rightShipIcon.material = mat02;

        rightShipIcon.transform.parent = anchor.transform;
        rightShipIcon.transform.localPosition = rightToPosition.localPosition;
        rightShipIcon.transform.localScale = rightToPosition.localScale;

        NGUITools.MarkParentAsChanged(rightShipIcon.gameObject);

    }

    public void SwitchState(State newState)
    {
        // Switching to the current state does nothing, so hooks never rerun for a repeated switch.
        if (state != newState)
        {
            switch (state)
            {
                case State.none:
                    After_none();
                    break;
                case State.showAttackEffect:
                    After_showAttackEffect();
                    break;
                case State.showFnishEffect:
                    After_showFnishEffect();
                    break;
                case State.flyToEnd:
                    After_flyToEnd();
                    break;
            }

            // state is assigned between the two hooks: the After_ hook sees the old value and the
            // Before_ hook sees the new one.
            state = newState;

            switch (state)
            {
                case State.none:
                    Before_none();
                    break;
                case State.showAttackEffect:
                    Before_showAttackEffect();
                    break;
                case State.showFnishEffect:
                    Before_showFnishEffect();
                    break;
                case State.flyToEnd:
                    Before_flyToEnd();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Values follow the playing order. Each state except flyToEnd is left by a timer set in its
    /// Before_ hook.
    /// </summary>
    public enum State
    {
        none,
        showAttackEffect,
        showFnishEffect,
        flyToEnd,
    }
}
