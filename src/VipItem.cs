/*
 * Shows one recharge-store entry and starts its purchase when tapped. InitModel fills the name,
 * price and description labels from the store config. It also shows the first-charge badge, with
 * the alternate description, when the panel's first-charge list marks this id as first. OnClick
 * records this item as the panel's pending buy item. It then either fills the shared
 * PlatformManager.pay_info and hands off to the platform payment, or, on the TORLEBEX platform,
 * sends a BuyRechargePacket to the game server.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class VipItem : DragItemPanel
{

	public VipStoreSubPanel panel;//专属店脚本

	public CfgRechargeStoreVo storeVo;
	public UILabel name;
	public UILabel cost;
	public UILabel desc;
	public UISprite itemIcon;
	public UISprite shouChongSign;
	public UI2DSprite icon;//充值图标
	public UISprite iconFirstCharge;

	public
	override void InitModel(object curargs)
	{
		// The argument must be an object array holding the owning panel at index 0 and the store
		// config at index 1; any other shape fails the casts.
		object[] objs = (object[])curargs;
		panel = (VipStoreSubPanel)objs [0];
		storeVo = (CfgRechargeStoreVo)objs [1];
		name.text = storeVo.name;
		cost.text = storeVo.cost.ToString();
		desc.text = storeVo.desc_common;
		// The badge is reset to hidden on every call; only a matching entry with is_First turns it
		// back on, and then the first-charge text replaces the common one.
		iconFirstCharge.gameObject.SetActive(false);
		GameTools.ShowRearcheVo(icon, storeVo.icon);

		foreach (var first in panel.listVIPFirstUnit)
		{
			if (first.id == storeVo.id)
			{
				if (first.is_First == true)
				{
					iconFirstCharge.gameObject.SetActive(true);
					desc.text = storeVo.desc;
				}
				break;
			}
		}
	}

	void OnClick() {
		//SDK支付
		if (PlatformManager.platform_type != PLATFORM_TYPE.PLATFORM_TORLEBEX) {
			// Both payment paths set this before paying, so the panel knows which entry the
			// purchase belongs to.
			panel.buyItem = this;
			PlatformManager.pay_info.type = PAY_TYPE.PAY_NORMAL;
			PlatformManager.pay_info.amount = storeVo.cost;
			PlatformManager.pay_info.roleId = GameMain.Instance.dataPool.acountInfo.rolerId;
			PlatformManager.pay_info.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
			PlatformManager.pay_info.grade = Singleton<DataPool>.Instance.roleInfo.level;
			PlatformManager.pay_info.rechargeId = storeVo.id;
			// Only the first space-separated word is sent as the product name, so a name like "60
			// Gems" becomes "60".
			PlatformManager.pay_info.productName = storeVo.name.Split(' ') [0];
			PlatformManager.pay_info.productDesc = desc.text;
			PlatformManager.pay_info.googleId = storeVo.googleId;
			PlatformManager.pay_info.samsung_id = storeVo.samsung_id;
			PlatformManager.pay_info.ios_id = storeVo.ios_id;
			PlatformManager.pay_info.adjustTrackToken = storeVo.adjustTrackToken;
			
			// XinMaTai opens its own payment-choice prefab on the current scene instead of calling
			// pay directly, with the wallet preselected.
			if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_XINMATAI) {
				(PlatformManager.platform as XinMaTaiPlatform).payType = XinMaTaiPlatform.PayType.wallet;//无支付宝，只能使用moe钱包支付

				//XMT支付选择界面
				GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, "UI/VIPPanel/RENLEVELPay", ".prefab", CyraNia.Resource.ResourceType.ASSET);
			} else {
				PlatformManager.pay();
			}
			
			return;
		}

		//专属商城
		if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_TORLEBEX) {
			panel.buyItem = this;
			
			BuyRechargePacket packet = new BuyRechargePacket();
			packet.data.id = storeVo.id;
			packet.data.orderId = "1";
			packet.data.payment_act_id = 0;
			
			GameMain.Instance.Send(packet);
		}
	}

}
