/*
 * Shows the result of a single draw and offers to draw again. Create receives the drops and the
 * draw type (1, 2 or 3). It hides both buttons and sets the price line to the owned ticket count
 * or the configured cost. It then reveals the drop at index 1, going through the soul-acquisition
 * scene first when that drop is a hero. After kuang_timer1 seconds, OnShowRewardFinish plays the
 * quality effect and brings the buttons back. Buy sends another one-draw request for the stored
 * buyType and records buyType and buyTimes on JianZaoPanel.instance. Close hands off to
 * JianZaoPanel.instance.ClosePanel.
 */
using System.Collections.Generic;
using UnityEngine;

public class PurchaseOnePanel : MonoBehaviour {
	public GameObject btnBuy;
	public GameObject btnClose;
	public BoxItemGrid item;
	public UI2DSprite spMoney;
	public UILabel txtPrice;
	//点击类型
	private int buyType;
    //美眉道具标记
    public GameObject onenamilabel;
    //范武之道具标记
	public GameObject onfanwuzhilabel;
	/// <summary>
	/// Seconds between the item frame appearing and OnShowRewardFinish running.
	/// </summary>
	[Header("框特效展示时间")]
	public float kuang_timer1 = 1;
	/// <summary>
	/// Both buttons share one handler, which branches on the clicked object's name.
	/// </summary>
	private void Start () {
		//点击按钮事件回调
		UIEventListener.Get(btnBuy).onClick += BtnClick;
		UIEventListener.Get(btnClose).onClick += BtnClick;
	}
	private void BtnClick(GameObject goObj){
		switch(goObj.name){
		case "btnBuy":
			// buyType is set only by Create, so until Create runs it stays 0 and no branch sends
			// anything.
			if(buyType==1){
				CfgConstVo constVo1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GOLD_BUILD_JUAN);
				com.torlebex.xxjn.proto.CacheItem itemGiveChips1 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo1.value);
				// A request is blocked only when the currency is short and no ticket is owned.
				// With gold below the cost but one ticket in the package, the request is still
				// sent.
				if(Singleton<DataPool>.Instance.roleInfo.gold < Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).cost){
					if(itemGiveChips1 == null||itemGiveChips1.num<1){

						Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041),GameTools.BuyGold,null,null);
						return;
					}
				}
				// Manu ids 1 to 3 match buyType and the configManuPool rows used for the cost
				// check.
				CManuPacket packet=new CManuPacket();
				packet.data.manuId=1;
				packet.data.num=1;
				GameMain.Instance.Send(packet);
				//标记玩家为内购类型
				JianZaoPanel.instance.buyType = 1;
				//单抽
				JianZaoPanel.instance.buyTimes = 1;
			}else if(buyType==2){
				CfgConstVo constVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.DIAMOND_BUILD_JUAN);
				com.torlebex.xxjn.proto.CacheItem itemGiveChips2 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo2.value);
				// Types 2 and 3 both check diamonds, each against its own manu cost and its own
				// ticket constant.
				if(Singleton<DataPool>.Instance.roleInfo.diamond < Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).cost){
					if(itemGiveChips2 == null||itemGiveChips2.num<1){

						Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039),GameTools.buyDiamond,null,null);
						return;
					}
				}
				CManuPacket packet=new CManuPacket();
				packet.data.manuId=2;
				packet.data.num=1;
				GameMain.Instance.Send(packet);
				//标记玩家为内购类型
				JianZaoPanel.instance.buyType = 2;
				//单抽
				JianZaoPanel.instance.buyTimes = 1;
			}else if(buyType==3){
				CfgConstVo constVo3 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_BUILD_JUAN);
				com.torlebex.xxjn.proto.CacheItem itemGiveChips3 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo3.value);
				if(Singleton<DataPool>.Instance.roleInfo.diamond < Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).cost){
					if(itemGiveChips3 == null||itemGiveChips3.num<1){

						Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039),GameTools.buyDiamond,null,null);
						return;
					}
				}
				CManuPacket packet=new CManuPacket();
				packet.data.manuId=3;
				packet.data.num=1;
				GameMain.Instance.Send(packet);
				//标记玩家为内购类型
				JianZaoPanel.instance.buyType = 3;
				//单抽
				JianZaoPanel.instance.buyTimes = 1;
			}
			break;
		case "btnClose":
			// Closing is handled by the owning JianZaoPanel rather than by this panel itself.
			JianZaoPanel.instance.ClosePanel();
			break;
		}
	}
	/// <summary>
	/// The buttons stay hidden from here until OnShowRewardFinish, so the player cannot buy again
	/// during the reveal.
	/// </summary>
	public void Create(IList<com.torlebex.xxjn.proto.ItemDrop> drops,int type,int times){
        btnBuy.gameObject.SetActive(false);
        btnClose.gameObject.SetActive(false);
        buyType = type;
        //变化后价格配置表
        var goldCost = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(1).cost;
        var diamondCost = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(2).cost;
        var diamondCost2 = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).cost;
        // The price line shows owned tickets as "count/1" when at least one is owned, otherwise
        // the manu cost with the currency icon. Example: 3 tickets shows "3/1".
        switch (type){
        case 1:
            // Type 1 only turns this label on; types 2 and 3 turn it off and show the other label.
            onenamilabel.SetActive(true);

            CfgConstVo constVo1 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.GOLD_BUILD_JUAN);
            var itemGiveChips1 = 0;
            com.torlebex.xxjn.proto.CacheItem giveItem1 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo1.value);
            if (giveItem1 != null) {
                itemGiveChips1 = giveItem1.num;
            }
            if (itemGiveChips1 >= 1) {
                txtPrice.text = itemGiveChips1+"/1";
                spMoney.sprite2D = GameTools.LoadAssetIconByType("Icon/item/24301", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
            }else{
                txtPrice.text = goldCost + "";
                GameTools.ShowMoneyIcon(spMoney, MoneyType.gold);
            }
            break;
        case 2:
            onfanwuzhilabel.SetActive(true);
            onenamilabel.SetActive(false);

            CfgConstVo constVo2 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.DIAMOND_BUILD_JUAN);
            var itemGiveChips2 = 0;
            com.torlebex.xxjn.proto.CacheItem giveItem2 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo2.value);
            if (giveItem2 != null) {
                itemGiveChips2 = giveItem2.num;
            }
            if (itemGiveChips2 >= 1) {
                txtPrice.text = itemGiveChips2+"/1";
                spMoney.sprite2D = GameTools.LoadAssetIconByType("Icon/item/24401", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
            }else{
                txtPrice.text = diamondCost + "";
                GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);

            }
            break;
        case 3:
            onfanwuzhilabel.SetActive(true);
            onenamilabel.SetActive(false);

            CfgConstVo constVo3 = Singleton<StaticDataPool>.Instance.configConstPool.GetCfgConstVo(ConstForClient.EQUIP_BUILD_JUAN);
            var itemGiveChips3 = 0;
            com.torlebex.xxjn.proto.CacheItem giveItem3 = GameMain.Instance.dataPool.packageModel.GetItemByItemId(constVo3.value);
            if (giveItem3 != null) {
                itemGiveChips3 = giveItem3.num;
            }
            if (itemGiveChips3 >= 1) {
                txtPrice.text = itemGiveChips3+"/1";
                spMoney.sprite2D = GameTools.LoadAssetIconByType("Icon/item/24402", CyraNia.Resource.ResourceCommon.MainDirectType.IconItem);
            }else{
                txtPrice.text = diamondCost2 + "";
                GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);
            
            }
            break;
        }
        // Only drops[1] is displayed, so the caller must pass at least two drops.
        item.gameObject.SetActive(false);
        if(drops[1].type == (int)BoxRewardType.BOX_TYPE_HERO){
			// For a hero, the item frame appears only after ShowGetSoul invokes this callback.
			Singleton<SceneMgr>.Instance.ShowGetSoul (drops[1].itemId, delegate() {
				object[] objc = new object[]{
					BoxRewardType.item,
					drops[1]
				};
				item.gameObject.SetActive(true);
				item.InitModel (objc);
				item.ShowName (objc);
                    // When frag is non-zero, a tip is shown whose count is num times frag_num.
                    // Example: num 1 with frag_num 30 shows 30.
                    if (drops[1].frag != 0)
                    {
                    ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(drops[1].itemId);
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2082), heroVo.name, (drops[1].num * heroVo.frag_num).ToString(), heroVo.name),1.2f);

                    }
				// The timer starts only after the frame is shown, so for heroes the buttons return
				// kuang_timer1 seconds after the soul scene finishes.
				vp_Timer.In(kuang_timer1,delegate() {
					OnShowRewardFinish ();
				});
			} );
		}else{
			item.gameObject.SetActive(true);
			object[] objc = new object[]{
				BoxRewardType.item,
				drops[1]
			};
			item.InitModel (objc);
			item.ShowName (objc);
			vp_Timer.In(kuang_timer1,delegate() {
				OnShowRewardFinish ();
			});
		}
	}

	/// <summary>
	/// 显示品质特效 后显示购买和关闭按钮
	/// </summary>
	public void OnShowRewardFinish(){
		// This is the only place the buttons are re-enabled after Create hides them.
		item.ShowQualityFx ();
		btnBuy.gameObject.SetActive(true);
		btnClose.gameObject.SetActive(true);
	}

}
