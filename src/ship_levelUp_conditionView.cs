/*
 * Shows the current carrier's upgrade preview: each stat at its present level beside its
 * next-level value, plus the gold and up to three item costs, coloured by whether the player has
 * enough. InitView rereads the ship from ShipMgr and the costs from ShipModel.GetUpdateItems. It
 * runs from Start and after every ship update response, which also shows a tip. The confirm button
 * checks the lock state and the level cap before asking ShipCtrl for the upgrade.
 */
using JNDebugger;
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// 航母性能对比 和条件升级
/// </summary>
public class ship_levelUp_conditionView : MonoBehaviour
{
    public UILabel gold_compare;

    public BoxItemGrid[] condition_items; // 道具

    public UILabel[] suoPian_compare;

    // 升级性能相关
    public UILabel shipName;
    public UILabel oldLevel;
    public UILabel newLevel;
    public UILabel oldAtkShipPower;
    public UILabel newAtkShipPower;
    public UILabel oldAtkPower;
    public UILabel newAtkPower;
    public UILabel oldECM;
    public UILabel newECM;
    public UILabel oldResistECM;
    public UILabel newResistECM;
    public UILabel oldRecover;
    public UILabel newRecover;
    public UILabel oldSpace;
    public UILabel newSpace;

    public GameObject quitBtn;
    public GameObject sureBtn;
    public UI2DSprite spr2DShip;

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_UpdateShip, resp_UpdateShip);
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_UpdateShip, resp_UpdateShip);
    }

    /// <summary>
    /// Runs while the view is enabled, so after a successful upgrade the comparison moves to the
    /// new level before the tip appears.
    /// </summary>
    private void resp_UpdateShip(object obj)
    {
        InitView();
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8150), 0, false);
    }

    void Start()
    {
        UIEventListener.Get(quitBtn).onClick = OnClick;
        UIEventListener.Get(sureBtn).onClick = OnClick;
        InitView();
    }

    /// <summary>
    /// 1.初始化模型
    /// </summary>
    private void InitView()
    {
        Ship curSelectShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        GameTools.ShowMotherShipPicIcon(spr2DShip, curSelectShip.shipId);
        shipName.text = curSelectShip.vo.name;

        // 航母属性对比
        oldLevel.text = curSelectShip.level.ToString();
        // Below the cap each "new" label shows the nextLevel value, so level 4 previews 5. At the
        // cap each one repeats the current value, and the level shows text looked up by code
        // instead of level + 1.
        newLevel.text = curSelectShip.level != SystemDataContant.curMaxShipLevel ? (curSelectShip.level + 1).ToString() : GameTools.GetErrCodeText(511);
        oldAtkShipPower.text = curSelectShip.AtkShipPower.ToString();
        newAtkShipPower.text = curSelectShip.level != SystemDataContant.curMaxShipLevel ? curSelectShip.nextLevelAtkShipPower.ToString() : curSelectShip.AtkShipPower.ToString();
        oldAtkPower.text = curSelectShip.AtkPower.ToString();
        newAtkPower.text = curSelectShip.level != SystemDataContant.curMaxShipLevel ? curSelectShip.nextLevelAtkPower.ToString() : curSelectShip.AtkPower.ToString();
        oldECM.text = curSelectShip.ECM.ToString();
        newECM.text = curSelectShip.level != SystemDataContant.curMaxShipLevel ? curSelectShip.nextLevelECM.ToString() : curSelectShip.ECM.ToString();
        oldResistECM.text = curSelectShip.ResistECM.ToString();
        newResistECM.text = curSelectShip.level != SystemDataContant.curMaxShipLevel ? curSelectShip.nextLevelResistECM.ToString() : curSelectShip.ResistECM.ToString();
        oldRecover.text = curSelectShip.Recover.ToString();
        newRecover.text = curSelectShip.level != SystemDataContant.curMaxShipLevel ? curSelectShip.nextLevelRecover.ToString() : curSelectShip.Recover.ToString();
        oldSpace.text = curSelectShip.AllCanUseSpace.ToString();
        newSpace.text = curSelectShip.level != SystemDataContant.curMaxShipLevel ? curSelectShip.nextLevelAllCanUseSpace.ToString() : curSelectShip.AllCanUseSpace.ToString();
        //升级条件
        var items = Singleton<ShipModel>.Instance.GetUpdateItems(Singleton<ShipModel>.Instance.curSelectShip.shipId, Singleton<ShipModel>.Instance.curSelectShip.level);



        // items is read as rows: row 0 holds the gold amount at index 1, and row 1 holds a flag at
        // index 0 that turns the amount red when false. Rows 4, 6 and 8 hold the item costs.
        int money = (int)items[0][1];
        if ((bool)items[1][0])
        {
            gold_compare.text = money.ToString();
        }
        else
        {
            gold_compare.text = GameTools.GetArrStringToString("[ff0000]", money.ToString(), "[-]");
        }

        // There are three fixed cost slots. Slot i reads row 2*(i+2), giving rows 4, 6 and 8, and
        // casts index 1 of that row to ItemDrop. An itemId of 0 or below leaves the slot and its
        // count label hidden.
        for (int i = 0; i < 3; i++)
        {
            condition_items[i].gameObject.SetActive(false);
            suoPian_compare[i].gameObject.SetActive(false);
            var itemId = (int)(((com.torlebex.xxjn.proto.ItemDrop)items[2 * (i + 2)][1]).itemId);
            if (itemId > 0)
            {
                condition_items[i].gameObject.SetActive(true);
                suoPian_compare[i].gameObject.SetActive(true);

                condition_items[i].InitModel(items[2 * (i + 2)]);
                // The owned count is the num of the first entry returned for the item, or 0 if
                // none is returned.
                var curNum = Singleton<DataPool>.Instance.getItemsById(itemId).Count <= 0
                    ? 0
                    : Singleton<DataPool>.Instance.getItemsById(itemId)[0].num;
                var needNum = ((com.torlebex.xxjn.proto.ItemDrop)items[2 * (i + 2)][1]).num;
                // The count is white when owned meets need and red otherwise, so owning 3 of 5
                // shows the 3 in red.
                suoPian_compare[i].text = (curNum >= needNum ? "[ffffff]" : "[ff0000]") + curNum + "[-]/" + needNum;
            }
        }
    }

    public void OnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "quitBtn":
                Singleton<ShipCtrl>.Instance.CloseShipLevelUpPanel();
                break;
            case "sureBtn":
                // A locked upgrade stops here with a tip, before the level is checked.
                var isLock = Singleton<ShipModel>.Instance.IsLockUpdate(Singleton<ShipModel>.Instance.curSelectShip.shipId, Singleton<ShipModel>.Instance.curSelectShip.level);
                if (isLock)
                {
                    GameTools.CreateTip(94);
                    return;
                }
                // The cap is checked again against the ShipMgr record, since InitView leaves this
                // button active at max level.
                var curSelectShipLevel = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid).level;
                if (curSelectShipLevel < SystemDataContant.curMaxShipLevel)
                {
                    Singleton<ShipCtrl>.Instance.AskShipUpdateLevel();
                }
                else
                {
                    GameTools.CreateTip(2143);
                }
                break;
            default: break;
        }
    }

}
