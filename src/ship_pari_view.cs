/*
 * Repair confirmation panel for the current carrier. It shows durability against the maximum and
 * the gold needed, then either closes or asks ShipCtrl to repair. InitView runs only from Start,
 * so the shown values are those at first start.
 */
using System.Collections.Generic;
using JNDebugger;
using UnityEngine;

/// <summary>
/// 航母一键修复
/// </summary>
public class ship_pari_view : MonoBehaviour
{
    public GameObject quitBtn;
    public GameObject sureBtn;
    public UILabel durable;
    public UILabel goldNum;
   
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(quitBtn).onClick += OnClick;
        UIEventListener.Get(sureBtn).onClick += OnClick;
        InitView();
    }

      
    // 初始化内容
    public void InitView()
    {
        Ship curShip =Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        
        string durableColor = curShip.durable <= 10 ? "[ff0000]" : curShip.durable <= 50 ? "[ffff00]" : "[00ff00]";
        // The current value uses the same 10 and 50 colour steps as the detail view, and the
        // maximum is always shown green.
        durable.text = durableColor + curShip.durable + "[-] /[00ff00]" + curShip.vo.durable + "[-]";
       
        // Cost is missing durability times the per-point money from config. For example, max 200,
        // current 150 and money 10 gives 500.
        int allNeedAddDurable = Singleton<ShipModel>.Instance.curSelectShip.vo.durable -
                                Singleton<ShipModel>.Instance.curSelectShip.durable;
        int needGoldNum = allNeedAddDurable*Singleton<ShipModel>.Instance.curSelectShip.vo.money;
        goldNum.text = needGoldNum + "";
    }

   
    /// <summary>
    /// Buttons are matched by GameObject name, so only objects named like these keys react; any
    /// other name falls through.
    /// </summary>
    private readonly static Dictionary<string, int> OnClickSwitch = new Dictionary<string, int>(2)
    {
        {"btnCancel", 0}, {"btnOK",1}       
    };

    public void OnClick(GameObject btn)
    {           
        int value;
        if (OnClickSwitch.TryGetValue(btn.name, out value))
        {
            switch (value)
            {
                case 0:
                {
                    // In the main scene the panel is closed through ShipCtrl. In any other scene
                    // the object is only deactivated.
                    if (Singleton<SceneMgr>.Instance.current.sceneId == SceneId.MainScene)
                    {
                        Singleton<ShipCtrl>.Instance.CloseShipRepairPanel();
                    }
                    else
                    {
                        gameObject.SetActive(false);
                    }
                }
                        break;

                case 1:
                        Singleton<ShipCtrl>.Instance.AskPairShip();
                        break;

                default:
                    break;
            }
        }
    }

    
}
