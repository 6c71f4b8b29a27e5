/*
 * Sets canBuy when the player's VIP level is at least the fund's vip_lv, then notifies any
 * listener on every Update.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GrowFunModel {

	public bool canBuy;
	public CfgGrowFundVo funVo;
	public Callback<GrowFunModel> updateSignal;

	public void Update()
    {
        canBuy = GameMain.Instance.dataPool.roleModel.vipLv >= funVo.vip_lv;
        if (updateSignal!=null)
        {
			updateSignal(this);
        }
    }
}
