using System.Collections.Generic;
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

    [Fact]
    public void VipRechargeGiftSendsNothingForATierAboveTheRolesVipAndGivesItOnceReached()
    {
        using var game = new GameSession().Start().LogIn();
        game.EnterMainCity();
        var server = game.server;
        var tiers = StaticDataPool.Instance.configActVip;
        var bought = new List<int>();
        server.Answer<GetVIPRechargeGiftStatusRequest>(Opcodes.REQUEST_GET_VIP_RECHARGEACT_GIFT_STATES, req =>
        {
            var state = new GetVIPRechargeGiftStatusResponse();
            state.role_buy.AddRange(tiers.GetList().Select(t => new RoleBuy { entry_id = t.id, buy = bought.Contains(t.id) }));
            return ServerAnswer.Reply(state);
        });
        server.Answer<VipRechargeGiftRequest>(Opcodes.REQUEST_GET_VIP_RECHARGEACT_GIFT, req =>
        {
            bought.Add(req.entry_id);
            return ServerAnswer.Reply(new VipRechargeGiftResponse()).Cache(server.role.GoldChange(tiers.GetStaticDataVo(req.entry_id).gold));
        });
        // The charge screen's prefab: its script with what Awake and Start reach, and its hidden VIP
        // gift page with the widgets InitView fills.
        var screen = GameSession.Prefab<ChargeActPanel>(PANEL_ID.ChargeActivityPanel);
        (screen.btnClose, screen.rudy, screen.group) = (new GameObject("btnClose"), new GameObject[11], screen.gameObject.AddComponent<SelectGroup>());
        screen.group.selects = new SelectBtn[0];
        screen.vipRewardPanel = new GameObject("vipRewardPanel");
        screen.vipRewardPanel.SetActive(false);
        screen.vipRewardPanel.transform.SetParent(screen.transform, false);
        var page = screen.vipRewardPanel.AddComponent<VipReward>();
        (page.bg, page.box, page.getBtn, page.tipLab, page.buttonLab) = (new GameObject("bg"), new GameObject[0],
            new GameObject("getBtn").AddComponent<UIButton>(), new GameObject("tipLab").AddComponent<UILabel>(), new GameObject("buttonLab").AddComponent<UILabel>());
        (page.rewardId, page.rewardNum) = (new List<int>(), new List<int>());
        // The screen from MainUI's button, then its VIP gift page shown, which asks for the gifts' state (313).
        ((MainUI)SceneMgr.Instance.current.panels[PANEL_ID.MainUI2]).ClickBtn(new GameObject("chargeActivity"));
        var vip = SceneMgr.Instance.current.panels[PANEL_ID.ChargeActivityPanel].mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.GetComponent<VipReward>();
        vip.gameObject.SetActive(true);
        void Claim() => UIEventListener.Get(vip.getBtn.gameObject).onClick(vip.getBtn.gameObject);

        // At VIP 0 the first tier (VIP 1) is above the role's: the page offers a recharge, its button sends nothing.
        GameSession.RunFramesUntil(() => vip.currentActVipVo != null, "the gifts' state");
        Assert.Equal((1, GameTools.GetErrCodeText(2010)), (vip.currentActVipVo.id, vip.buttonLab.text));
        Claim();

        // A recharge's cache push makes the role VIP 1 and the VIP screen asks again (VIPPanel.cs:185):
        // the tier is given (314), with its gold, and the state asked again shows the next tier.
        game.pool.roleInfo.vipLv = game.pool.roleModel.vipLv = 1;
        Core.GGameMsgProcess.GetInstance().SendGetVIPRechargeGiftStatesPacket();
        GameSession.RunFramesUntil(() => vip.buttonLab.text == GameTools.GetErrCodeText(2008), "the reached tier");
        int gold = server.role.gold + tiers.GetStaticDataVo(1).gold;
        Claim();
        GameSession.RunFramesUntil(() => vip.currentActVipVo.id == 2, "the next tier");
        Assert.Equal(1, ((VipRechargeGiftRequest)Assert.Single(server.received, r => r.code == Opcodes.REQUEST_GET_VIP_RECHARGEACT_GIFT).request).entry_id);
        Assert.Equal(gold, game.pool.roleModel.gold);
    }
}
