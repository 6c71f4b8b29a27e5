using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;

public class RechargeTests
{
    [Fact]
    public void ExchangeCodeGoesOutOnlyWithSixteenCharacters()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        int refused = 0;
        GameMain.Instance.evt.AddListener(5000, e => refused = (int)e);
        game.server.Answer<UseCdkeyRequest>(Opcodes.REQUEST_USECDKEY, req => ServerAnswer.Refuse((int)Errcode.CDKEY_NOT_VALID));
        // The dialog's script with what its handler reads: the two buttons and the code's label.
        var go = new GameObject("DuihuanmaPanel");
        var panel = go.AddComponent<ExchangePanel>();
        panel.okBtn = new GameObject("okBtn");
        panel.cancelBtn = new GameObject("cancelBtn");
        panel.passTxt = go.AddComponent<UILabel>();
        EngineLoop.RunFrame();

        panel.passTxt.text = "ABCDEFGHJKLMNPQ";
        UIEventListener.Get(panel.okBtn).onClick(panel.okBtn);
        Assert.Equal(GameTools.GetErrCodeText(62), game.tips.Last());

        panel.passTxt.text = "ABCDEFGHJKLMNPQR";
        UIEventListener.Get(panel.okBtn).onClick(panel.okBtn);
        GameSession.RunFramesUntil(() => refused != 0, "the code's refusal");
        var request = game.server.Received<UseCdkeyRequest>(Opcodes.REQUEST_USECDKEY);
        Assert.Equal(("ABCDEFGHJKLMNPQR", (int)PlatformManager.platform_type), (request.cdkey, request.platform));
        Assert.Single(game.server.received, r => r.code == Opcodes.REQUEST_USECDKEY);
        Assert.Equal((int)Errcode.CDKEY_NOT_VALID, refused);
        Assert.True(go);
    }

    [Fact]
    public void RechargeEndsUnpaidAndTheVipGiftIsRefusedBelowItsLevel()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var pool = game.pool;
        int refused = 0;
        GameMain.Instance.evt.AddListener(5000, e => refused = (int)e);
        // The role is VIP 0: a plain server refuses the gift of VIP 1.
        game.server.Answer<BuyVipGiftRequest>(Opcodes.REQUEST_BUYVIPSTORE, req => ServerAnswer.Refuse((int)Errcode.ROLE_VIP_LV_NOT_ENOUGH));
        // It grants no purchase: an order or the after-payment refresh would be refused too.
        game.server.Answer<BuyRechargeRequest>(Opcodes.REQUEST_BUYRECHARGE, req => ServerAnswer.Refuse((int)Errcode.UNKNOWN_ERR));
        game.server.Answer<GetVIPFirstRequest>(Opcodes.REQUEST_VIPFIRST, req => ServerAnswer.Refuse((int)Errcode.UNKNOWN_ERR));

        // The store's first pack, clicked: the build's platform pays through its SDK, which answers nothing.
        var store = new GameObject("VipStore");
        store.SetActive(false);
        var pack = store.AddComponent<VipItem>();
        pack.panel = store.AddComponent<VipStoreSubPanel>();
        pack.storeVo = StaticDataPool.Instance.configRechargeStorePool.GetCfgRechargeStoreList()[0];
        pack.desc = store.AddComponent<UILabel>();
        pack.desc.text = pack.storeVo.desc_common;
        pack.SendMessage("OnClick");
        var pay = PlatformManager.pay_info;
        Assert.Equal((PAY_TYPE.PAY_NORMAL, pack.storeVo.id, pack.storeVo.cost, pool.acountInfo.rolerId, pack.storeVo.name.Split(' ')[0]),
            (pay.type, pay.rechargeId, pay.amount, pay.roleId, pay.productName));
        Assert.Same(pack, pack.panel.buyItem);

        // The VIP page of level 1, its buy button: the diamonds cover the price, so the request goes out.
        var vip = store.AddComponent<VipSubPanel>();
        vip.curVipId = 1;
        vip.OnBtnClick(new GameObject("goumaiB"));
        Assert.Equal(GameTools.GetErrCodeText(3073), game.tips.Last());
        GameSession.RunFramesUntil(() => refused != 0, "the gift's refusal");
        Assert.Equal(1, game.server.Received<BuyVipGiftRequest>(Opcodes.REQUEST_BUYVIPSTORE).vipLv);
        Assert.Equal((int)Errcode.ROLE_VIP_LV_NOT_ENOUGH, refused);
        Assert.DoesNotContain(game.server.received, r => r.code == Opcodes.REQUEST_BUYRECHARGE || r.code == Opcodes.REQUEST_VIPFIRST);
        Assert.Equal((game.server.role.diamond, 0, false), (pool.roleInfo.diamond, pool.roleInfo.vipLv, pool.acountInfo.is_first_recharge));
    }

    [Fact]
    public void VipGiftAsksFirstWhenTheDiamondsFallShort()
    {
        using var game = new GameSession();
        game.server.role.diamond = 50;
        game.Start().LogIn();
        game.EnterMainCity();
        var vipObject = new GameObject("VipSubPanel");
        vipObject.SetActive(false);
        var vip = vipObject.AddComponent<VipSubPanel>();
        vip.curVipId = 1;
        vip.OnBtnClick(new GameObject("goumaiB"));
        // The gift's price is asked about; only the confirm's OK would send the request.
        Assert.Equal("confirm: " + GameTools.GetErrCodeText(8136, new[] { vip.vo.vip_gift_price.ToString() }), game.log.Last(l => l.StartsWith("confirm: ")));
        Assert.DoesNotContain(game.log, l => l.StartsWith("tip: "));
    }
}
