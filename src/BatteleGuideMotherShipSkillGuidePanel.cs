/*
 * Drives a tutorial hint in which a hand sprite glides from the skill bar to an on-screen enemy
 * and a tap effect plays where it lands, repeating for as long as the panel exists. Start hides
 * the effect and the "unlock" child, sets the left mother ship's morale to 350 in the shared fight
 * data, and starts the first move. ShowHandMove and ShowHandEffect call each other through the
 * tween's finish event, forming an endless loop. uiPos is written by the first and read by the
 * second.
 */
using System.Linq;

using UnityEngine;
using JNDebugger;

using LitJson;
using com.torlebex.xxjn.proto;

/// <summary>
/// 出战引导教学.
/// </summary>
public class BatteleGuideMotherShipSkillGuidePanel:MonoBehaviour
{
	public GameObject skillGrid;
	public Transform enemy;
    public Vector3 uiPos;

	protected UIRoot mRoot;
	protected Transform mParent;
    public UI2DSprite hand;
    public GameObject handEffect;

    void Start ()
    {
        mParent = this.transform.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);

        handEffect.gameObject.SetActive(false);

        ShowHandMove();

        HideLock();

        GameMain.Instance.dataPool.shareFightData.leftMotherShip.curMorale=350;
    }

    /// <summary>
    /// 隱藏技能的Lock摁鈕.
    /// </summary>
    private void HideLock()
    {
        Transform trans = skillGrid.transform.Find("unlock");
        if (trans)
        {
            trans.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 手指从技能栏移动到敌人位置.
    /// </summary>
    public void ShowHandMove()
    {
       
        // 获取3D空间物体的屏幕坐标  
        Vector3 worldviewPos = Camera.main.WorldToViewportPoint(enemy.transform.position);
        Debugger.Log(" worldViewPos "+ worldviewPos);

        // The enemy is seen by the main 3D camera but the hand lives in the UI layer. So the
        // viewport point (0..1 on each axis) is mapped back to world space through the camera that
        // renders this panel's layer, and z is zeroed so the hand stays on the UI plane.
        Camera camera = NGUITools.FindCameraForLayer(this.gameObject.layer);
        uiPos = camera.ViewportToWorldPoint (worldviewPos);
        uiPos= new Vector3(uiPos.x,uiPos.y,0);
        Debugger.Log(" uiPos " + uiPos);

        Debugger.Log(" ShowHandMove hand.transform.position " + hand.transform.position+" => "+Time.realtimeSinceStartup);



        TweenPosition tweenPosition = TweenPosition.Begin(hand.gameObject, 1.3f,uiPos);
        tweenPosition.from = skillGrid.transform.position;
        tweenPosition.ignoreTimeScale=true;
        tweenPosition.worldSpace = true;
        // The oneShot flag drops the handler after it fires, so each pass of the loop leaves only
        // one handler registered.
        EventDelegate.Add(tweenPosition.onFinished, ShowHandEffect,true);
    }

    /// <summary>
    /// Shows the hand effect.
    /// </summary>
    public void ShowHandEffect()
    {
        Debugger.Log(" ShowHandEffect hand.transform.position " + hand.transform.position+" => "+Time.realtimeSinceStartup);

        handEffect.transform.position = uiPos;

        // Switching off and then on makes the effect object go through disable and enable on every
        // pass, even when it is already active.
        handEffect.gameObject.SetActive(false);
        handEffect.gameObject.SetActive(true);

        ShowHandMove();
    }

}
