/*
 * Panel for unlocking the skill slot at ShipModel.pos on the current carrier. It shows the ship's
 * level against the level that slot requires, plus the item costs, and sends the unlock request
 * through ShipCtrl. When the unlock response arrives while the panel is enabled, it closes itself
 * and shows a tip with the one-based slot number.
 */
using System.Collections.Generic;
using UnityEngine;

public class shipskillunlockPanel : MonoBehaviour
{
    public UILabel level_label;
    public List<BoxItemGrid> condition_items;

    public GameObject quitBtn;
    public GameObject sureBtn;


   
    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UnLockShipSkillSlot, RESPONSE_UnLockShipSkillSlot);
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UnLockShipSkillSlot, RESPONSE_UnLockShipSkillSlot);
    }

    public void RESPONSE_UnLockShipSkillSlot(object obj)
    {
        Singleton<ShipCtrl>.Instance.CloseSkillUnLockCondtionPanel();
        // pos + 1 turns the zero-based slot into the number shown in the tip, so pos 2 shows 3.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8151,(Singleton<ShipModel>.Instance.pos+1).ToString()),0,false);
    }

    void Start()
    {
        var curshipLv = Singleton<ShipModel>.Instance.curSelectShip.level;
        var curshipUnLockLv = Singleton<ShipModel>.Instance.curSelectShip.GetRequireSkillSlotUnLockLevel(Singleton<ShipModel>.Instance.pos);
        // The level shows green when it reaches the requirement and red otherwise, so level 3
        // against 5 shows a red 3/5.
        level_label.text = (curshipLv >= curshipUnLockLv ? "[00ff00]" : "[ff0000]") + curshipLv + "[-]/" + curshipUnLockLv;
        
        // Every slot is hidden first, so slots without a cost stay off.
        condition_items.ForEach(t => t.gameObject.SetActive(false));
        var items = Singleton<ShipModel>.Instance.curSelectShip.GetUnLockItems(Singleton<ShipModel>.Instance.pos);
        int count = 0;
        // GetUnLockItems returns pairs of rows: the even row is the item data and the next row's
        // first value is the flag colouring its count. There must be no more pairs than
        // condition_items has entries.
        for (int i = 0; i < items.Count; i += 2 )
        {
            condition_items[count].gameObject.SetActive(true);
            condition_items[count].InitModel(items[i]);
            condition_items[count].NumText.color = (bool)items[i+1][0] ? Color.white : Color.red;
            count++;
        }
        

        UIEventListener.Get(quitBtn).onClick += OnClick;
        UIEventListener.Get(sureBtn).onClick += OnClick;
    }

    private readonly static Dictionary<string, int> OnClickSwitch = new Dictionary<string, int>(2)
    {
        {"quitBtn", 0}, {"sureBtn",1}       
    };

    public void OnClick(GameObject btn)
    {         
        int value;  
        if (OnClickSwitch.TryGetValue(btn.name, out value))
        {
            switch (value)
            {
                case 0://退出
                    Singleton<ShipCtrl>.Instance.CloseSkillUnLockCondtionPanel();
                    break;

                case 1:
                    // A locked slot gets a tip instead of an unlock request.
                    var isLock = Singleton<ShipModel>.Instance.curSelectShip.IsLock(Singleton<ShipModel>.Instance.pos);
                    if (isLock)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8152),0,false);
                    }
                    else
                    {
                        Singleton<ShipCtrl>.Instance.AskShipSkillSlotUnLock();
                    }
                    break;

                default:
                    break;
            }
        }
    }
}
