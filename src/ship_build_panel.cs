/*
 * Shows the cost of building the fitted ship and sends the build request. InitView reads the cost
 * list from ShipModel.GetUnLockItems and shows gold, diamonds and up to three item costs next to
 * the player's current amounts. BtnClick either asks ShipCtrl to build or shows a tip when the
 * build is locked.
 */
using UnityEngine;
using System.Collections.Generic;

public class ship_build_panel : MonoBehaviour
{
    public GameObject buildBtn;

    public GameObject goldItem;
    public UILabel gold_compare;

    public GameObject diamondItem;
    public UILabel diamond_compare;

    public BoxItemGrid[] suiPianItem;
    public UILabel[] suoPian_compare;


    void Awake()
    {
        UIEventListener.Get(buildBtn).onClick = BtnClick;
    }

    public void BtnClick(GameObject btn)
    {
        if (!Singleton<ShipModel>.Instance.IsLockBuild(Singleton<ShipModel>.Instance.zhuangPei_shipId))
        {
            Singleton<ShipCtrl>.Instance.AskShipBuild();
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(94), 0f, false);
        }
    }

    public void InitView()
    {
        buildBtn.gameObject.SetActive(true);
        List<object[]> arrayList = Singleton<ShipModel>.Instance.GetUnLockItems(Singleton<ShipModel>.Instance.zhuangPei_shipId);

        // The cost list is read by fixed positions: index 0 holds gold, index 2 diamonds, and
        // indexes 4, 6 and 8 the three item drops, each with its amount at [1].
        int goldNum = (int)arrayList[0][1];
        goldItem.gameObject.SetActive(false);
        gold_compare.gameObject.SetActive(false);
        // A cost of zero leaves its icon and label hidden.
        if (goldNum > 0)
        {
            goldItem.gameObject.SetActive(true);
            gold_compare.gameObject.SetActive(true);

            int curGold = Singleton<DataPool>.Instance.roleInfo.gold;
            // The held amount is white when it is enough and red when it is short, and "[-]"
            // closes the colour. For example, 50 gold against a cost of 100 gives
            // "[ff0000]50[-]/100".
            gold_compare.text = (curGold >= goldNum ? "[ffffff]" : "[ff0000]") + curGold + "[-]/" + goldNum;
        }

        int diamondNum = (int)arrayList[2][1];
        diamondItem.gameObject.SetActive(false);
        diamond_compare.gameObject.SetActive(false);
        if (diamondNum > 0)
        {
            diamondItem.gameObject.SetActive(true);
            diamond_compare.gameObject.SetActive(true);

            int curDiamond = Singleton<DataPool>.Instance.roleInfo.diamond;
            diamond_compare.text = (curDiamond >= diamondNum ? "[ffffff]" : "[ff0000]") + curDiamond + "[-]/" + diamondNum;
        }
        for (int i = 0; i < 3; i++)
        {
            suiPianItem[i].gameObject.SetActive(false);
            suoPian_compare[i].gameObject.SetActive(false);
            // 2 * (i + 2) gives 4, 6 and 8 for i = 0..2. An itemId of 0 or less leaves that slot
            // hidden.
            int itemId = ((com.torlebex.xxjn.proto.ItemDrop)arrayList[2 * (i + 2)][1]).itemId;
            if (itemId > 0)
            {
                suiPianItem[i].gameObject.SetActive(true);
                suoPian_compare[i].gameObject.SetActive(true);
                suiPianItem[i].InitModel(arrayList[2 * (i + 2)]);

                // Uses the num of the first stack found for the item, or 0 if the player has none.
                int curItemNum = Singleton<DataPool>.Instance.getItemsById(itemId).Count <= 0 ? 0 : Singleton<DataPool>.Instance.getItemsById(itemId)[0].num;
                int itemNum = ((com.torlebex.xxjn.proto.ItemDrop)arrayList[(i + 2) * 2][1]).num;

                suoPian_compare[i].text = (curItemNum >= itemNum ? "[ffffff]" : "[ff0000]") + curItemNum + "[-]/" + itemNum;
            }
        }
    }
}
