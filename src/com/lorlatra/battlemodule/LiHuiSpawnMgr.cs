/*
 * Shows the hero art panel for a skill cast on the left or right side. While enabled, it listens
 * for the lihui Messenger event, unpacks the hero id, side and skill name, and passes them to that
 * side's LiHuiControl. Each side's panel is loaded from Resources and added under the 2DUI root
 * the first time it is needed, then reused.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using JNDebugger;

namespace com.lorlatra.battlemodule
{
    public class LiHuiSpawnMgr : View
    {
        // 保持对\引用
        GameObject _liHui;
        GameObject _liHuiEnemy;

        public GameObject liHui
        {
            get
            {
                // Unity's overloaded null check is also true after the instance has been
                // destroyed, so a destroyed panel is rebuilt on the next access.
                if (_liHui == null)
                {
                    var prafab = Resources.Load<GameObject>("battle/liHui");
                    var root = GameObject.Find("2DUI").GetComponent<UIRoot>();
                    _liHui = NGUITools.AddChild(root.gameObject, prafab);
                    // The prefab's own local position, rotation and scale are copied onto the new
                    // child.
                    _liHui.transform.localPosition = prafab.transform.localPosition;
                    _liHui.transform.localRotation = prafab.transform.localRotation;
                    _liHui.transform.localScale = prafab.transform.localScale;
                }
                return _liHui;
            }
        }
        public GameObject liHuiEnemy
        {
            get
            {
                if (_liHuiEnemy == null)
                {
                    // Same lazy creation as liHui, but with the right-side prefab.
                    var prafab = Resources.Load<GameObject>("battle/liHui2");
                    var root = GameObject.Find("2DUI").GetComponent<UIRoot>();
                    _liHuiEnemy = NGUITools.AddChild(root.gameObject, prafab);
                    _liHuiEnemy.transform.localPosition = prafab.transform.localPosition;
                    _liHuiEnemy.transform.localRotation = prafab.transform.localRotation;
                    _liHuiEnemy.transform.localScale = prafab.transform.localScale;
                }
                return _liHuiEnemy;
            }
        }
        


        private void OnEnable() { Messenger.AddListener<ArrayList>("lihui", OnMessage); }
        public void OnMessage(ArrayList arrayListLiHui)
        {
            // Expects [0] to be an int hero id, [1] the side as an int and [2] the skill name;
            // other types make the casts throw.
            Show((int)arrayListLiHui[0], (SideType)(int)arrayListLiHui[1], (string)arrayListLiHui[2]);
        }
        private void OnDisable() { Messenger.RemoveListener<ArrayList>("lihui", OnMessage); }



        public void Show(int heroId, SideType sideType, string skillName)
        {
            switch (sideType)
            {
                case SideType.Left:
                    liHui.GetComponent<LiHuiControl>().set(heroId, SideType.Left,skillName);
                    break;
                case SideType.Right:
                    liHuiEnemy.GetComponent<LiHuiControl>().set(heroId, SideType.Right,skillName);
                    break;
                default:
                    // Any side other than Left or Right is only logged.
                    Debugger.Log("---- silent ==== the lihui skills SideType is error");
                    break;
            }
        }

        public List<string> notist = new List<string>()
        {
            "lihui"
        };

    }
}
