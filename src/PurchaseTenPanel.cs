/*
 * Shows a ten-draw result and offers to draw again. Create stores the ten-draw cost and turns on
 * the spotlight through curContent.SetStar(1). After juguang_timer seconds it clears the
 * spotlight, sets the price line and starts RecurveCreate at index 0. RecurveCreate shows
 * drops[index + 1] in items[index], waits kuang_timer1 seconds (after the ShowGetSoul scene for
 * heroes), then calls itself with the next index. After ten frames, OnBuyFinish lights every
 * quality effect and shows the buttons. Buy sends a ten-draw request for buyType and records it on
 * JianZaoPanel.instance.
 */
using System;
using System.Collections.Generic;
using JNDebugger;
using UnityEngine;

public class PurchaseTenPanel : MonoBehaviour {
	public GameObject btnBuy;
	public GameObject btnClose;
    public GameObject tennamilable;
    public GameObject tenfanwuzhilabel;
	/// <summary>
	/// Needs at least ten entries, because RecurveCreate fills items[0] through items[9].
	/// </summary>
	public List<BoxItemGrid> items;
	public UI2DSprite spMoney;
	public UILabel txtPrice;
	//点击类型
	private int buyType;
	//标记抽取内容
	public selectManager curContent;
	/// <summary>
	/// 多抽时 聚光特效出现后 显示第一个框 该框发光时间后 显示第二个框
	/// </summary>
	[Header("首个聚光特效开始 到首个 物品框出现时间")]
	public float juguang_timer = 3.5f;
	/// <summary>
	/// Seconds each frame stays up before the next one is revealed.
	/// </summary>
	[Header("如果下一个框没有抽到武将 那么这个物品框出现多久 显示下一个框")]
	public float kuang_timer1 = 1f;
    /// <summary>
    /// Set by Create and used both for the price label and for the gold or diamond check in
    /// BtnClick.
    /// </summary>
    private int tenCost;
	private void Start () {
		//点击按钮事件回调
		UIEventListener.Get(btnBuy).onClick += BtnClick;
		UIEventListener.Get(btnClose).onClick += BtnClick;
	}

	private void BtnClick(GameObject goObj){
		switch (goObj.name) {
		case "btnBuy":
			//开启内购
            if (buyType == 1)
            {
                CfgConstVo constVo1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GOLD_BUILD_JUAN);
                com.torlebex.xxjn.proto.CacheItem itemGiveChips1 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo1.value);
                // The request is blocked only when currency is below tenCost and fewer than ten
                // tickets are owned. Example: 9 tickets with too little gold opens the buy-gold
                // prompt.
                if (Singleton<DataPool>.Instance.roleInfo.gold < tenCost)
                {
                    if (itemGiveChips1 == null || itemGiveChips1.num < 10)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold, null, null);
                        return;
                    }
                }
                CManuPacket packet = new CManuPacket();
                packet.data.manuId = 1;
                // num 10 asks for ten draws under the same manu id that the one-draw panel uses.
                packet.data.num = 10;
                GameMain.Instance.Send(packet);
				//标记玩家为内购类型
				JianZaoPanel.instance.buyType = 1;
				//十连抽
				JianZaoPanel.instance.buyTimes = 10;
            }
            else if (buyType == 2)
            {
                CfgConstVo constVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.DIAMOND_BUILD_JUAN);
                com.torlebex.xxjn.proto.CacheItem itemGiveChips2 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo2.value);
                // Types 2 and 3 both check diamonds against the same tenCost, each with its own
                // ticket constant.
                if (Singleton<DataPool>.Instance.roleInfo.diamond < tenCost)
                {
                    if (itemGiveChips2 == null || itemGiveChips2.num < 10)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond, null, null);
                        return;
                    }
                }
                CManuPacket packet = new CManuPacket();
                packet.data.manuId = 2;
                packet.data.num = 10;
                GameMain.Instance.Send(packet);
				//标记玩家为内购类型
				JianZaoPanel.instance.buyType = 2;
				//十连抽
				JianZaoPanel.instance.buyTimes = 10;
            }
            else if (buyType == 3)
            {
                CfgConstVo constVo3 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_BUILD_JUAN);
                com.torlebex.xxjn.proto.CacheItem itemGiveChips3 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo3.value);
                if (Singleton<DataPool>.Instance.roleInfo.diamond < tenCost)
                {
                    if (itemGiveChips3 == null || itemGiveChips3.num < 10)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond, null, null);
                        return;
                    }
                }
                CManuPacket packet = new CManuPacket();
                packet.data.manuId = 3;
                packet.data.num = 10;
                GameMain.Instance.Send(packet);
				//标记玩家为内购类型
				JianZaoPanel.instance.buyType = 3;
				//十连抽
				JianZaoPanel.instance.buyTimes = 10;
			}
			break;
		case "btnClose":
			//标记玩家为取消购买
			JianZaoPanel.instance.ClosePanel ();
			break;
		}
	}

    /// <summary>
    /// The buttons stay hidden from here until OnBuyFinish, across the spotlight delay and all ten
    /// reveals.
    /// </summary>
    public void Create(IList<com.torlebex.xxjn.proto.ItemDrop> drops, int type, int times, int curTenCost)
    {
        tenCost = curTenCost;
        btnBuy.gameObject.SetActive(false);
        btnClose.gameObject.SetActive(false);
        //聚光出现
        curContent.SetStar(1);
        // Everything below runs after juguang_timer seconds, including the assignment of buyType.
        vp_Timer.In(juguang_timer, delegate ()
        {
            //聚光消失
            curContent.SetStar(0);
            //抽取框依次出现
            buyType = type;
            switch (type)
            {
                case 1:
                    tennamilable.SetActive(true);
                    tenfanwuzhilabel.SetActive(false);
                    CfgConstVo constVo1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GOLD_BUILD_JUAN);
                    var itemGiveChips1 = 0;
                    com.torlebex.xxjn.proto.CacheItem giveItem1 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo1.value);
                    if (giveItem1 != null)
                    {
                        itemGiveChips1 = giveItem1.num;
                    }
                    // The ticket price is shown only with ten or more tickets, the same threshold
                    // BtnClick checks.
                    if (itemGiveChips1 >= 10)
                    {
                        txtPrice.text = itemGiveChips1 + "/1";
                        spMoney.sprite2D = GameTools.LoadAssetIconByType("Icon/item/24301", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                    }
                    else
                    {
                        txtPrice.text = tenCost.ToString();
                        GameTools.ShowMoneyIcon(spMoney, MoneyType.gold);
                    }
                    break;
                case 2:
                    tennamilable.SetActive(false);
                    tenfanwuzhilabel.SetActive(true);
                    CfgConstVo constVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.DIAMOND_BUILD_JUAN);
                    com.torlebex.xxjn.proto.CacheItem giveItem2 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo2.value);
                    var itemGiveChips2 = 0;
                    if (giveItem2 != null)
                    {
                        itemGiveChips2 = giveItem2.num;
                    }
                    if (itemGiveChips2 >= 10)
                    {
                        txtPrice.text = itemGiveChips2 + "/1";
                        spMoney.sprite2D = GameTools.LoadAssetIconByType("Icon/item/24401", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                    }
                    else
                    {
                        txtPrice.text = tenCost.ToString();
                        GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);
                    }
                    break;
                case 3:
                    tennamilable.SetActive(false);
                    tenfanwuzhilabel.SetActive(true);
                    CfgConstVo constVo3 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_BUILD_JUAN);
                    com.torlebex.xxjn.proto.CacheItem giveItem3 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo3.value);
                    var itemGiveChips3 = 0;
                    if (giveItem3 != null)
                    {
                        itemGiveChips3 = giveItem3.num;
                    }
                    if (itemGiveChips3 >= 10)
                    {
                        txtPrice.text = itemGiveChips3 + "/1";
                        spMoney.sprite2D = GameTools.LoadAssetIconByType("Icon/item/24402", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
                    }
                    else
                    {
                        txtPrice.text = tenCost.ToString();
                        GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);
                    }
                    break;
            }
            // Every frame starts hidden so the frames appear one at a time as RecurveCreate
            // advances.
            items.ForEach(t => { t.gameObject.SetActive(false); });
            RecurveCreate(0, drops);
        });
    }
    public void RecurveCreate(int index, IList<com.torlebex.xxjn.proto.ItemDrop> drops)
    {
        // drops[0] is skipped and the ten results sit at indices 1 to 10. With fewer than 11 drops
        // this logs an error and returns without reaching OnBuyFinish.
        if (drops.Count < 11)
        {
            Debugger.LogError("PurchaseTenPanel-RecurveCreate()-drops.Count<11 err");
            return;
        }
        // Index 10 means items[0] to items[9] are all filled, so the sequence ends.
        if (index >= 10)
        {
            OnBuyFinish();
            return;
        }
		// Example: index 0 shows drops[1] in items[0], and index 9 shows drops[10] in items[9].
		object[] objs = new object[] { 
			BoxRewardType.item,
			drops[index + 1]
		};
        Debugger.Log(string.Concat(drops[index + 1].type, ":",drops[index + 1].itemId, ":" + drops[index + 1].num, ":" + drops[index + 1].frag));
		if (drops[index + 1].type == (int)BoxRewardType.BOX_TYPE_HERO)
        {
			// Heroes first play the ShowGetSoul scene; their frame appears only in its callback.
			Singleton<SceneMgr>.Instance.ShowGetSoul (drops[index + 1].itemId, delegate() {
				items[index].gameObject.SetActive(true);
				items[index].InitModel (objs);
				items[index].ShowName (objs);

                // When frag is non-zero, the tip count is num times frag_num, as in the one-draw
                // panel.
                if (drops[index + 1].frag != 0)
                {
                    ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(drops[index + 1].itemId);
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2082), heroVo.name, (drops[index + 1].num * heroVo.frag_num).ToString(), heroVo.name), 1.2f);

                }
                // Each step is started by a timer callback rather than a nested call, so the chain
                // does not grow the stack. index is the captured parameter, so incrementing it
                // only sets the value for the next call.
                vp_Timer.In(kuang_timer1, delegate() {
					index++;
					RecurveCreate(index, drops);
				});
			});
		}else{
			items[index].gameObject.SetActive(true);
			items[index].InitModel (objs);
			items[index].ShowName (objs);
			vp_Timer.In (kuang_timer1, delegate() {
				index++;
				RecurveCreate(index, drops);
			});
		}
    }

	public void OnBuyFinish(){
        // Quality effects play together once all ten frames are shown, not as each one appears.
        items.ForEach(t => { t.ShowQualityFx(); });
		btnBuy.gameObject.SetActive(true);
		btnClose.gameObject.SetActive(true);
	}
}
