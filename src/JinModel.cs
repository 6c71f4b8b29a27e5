/*
 * Turns the account's grow-fund data into a claim state for each reward row. The constructor wraps
 * every configured reward row in a FundVo. UpdateBuyState sets the bought flag, looks up the
 * bought fund's config and totals claimed rebates through getCurGetNum. It then sets each row's
 * state, fires each row's signal and finally fires the model's updateSignal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class JinModel
{
    public bool isBuyJiJin = false;

    public CfgGrowFundVo fundVo;

    public double curGetNum = 0;//已经返利多少

    public string growFundRec;

    public List<FundVo> funds;

    public Callback<JinModel> updateSignal;

    public JinModel()
    {
        List<CfgGrowFundRewardVo> _rewardVoPool = GameMain.Instance.staticDataPool.configFundRewardPool._datapool;
        funds = _rewardVoPool.Select(t =>
        {
            FundVo fundVo = new FundVo();
            fundVo.cfgFundRewardVo = t;
            return fundVo;
        }).ToList();
    }

    public void UpdateBuyState(int growFundBought, string growFundRec)
    {
        isBuyJiJin = growFundBought != 0;
        // Picks the fund config whose id equals growFundBought; Find returns null when no row
        // matches.
        fundVo = growFundBought == 0 ? null : GameMain.Instance.staticDataPool.configGrowFundPool._datapool.Find(t => { return t.id == growFundBought; });
        // Totaled only when bought, because getCurGetNum reads fundVo.
        curGetNum = isBuyJiJin ? getCurGetNum(growFundRec) : 0;
        this.growFundRec = growFundRec;
        foreach (var t in funds)
        {
            t.isBuy = isBuyJiJin;
            if (t.isBuy)//买了基金
            {
                var roleModel = GameMain.Instance.dataPool.roleModel;
                // A role level below the row's requirement wins over any claim record. Otherwise
                // an id match marks the row claimed, so "3,7" with row id 7 gives canGetAleadyUse.
                if (roleModel.level < t.cfgFundRewardVo.level)
                {
                    t.curState = FundVo.State.canNotGet;
                }
                else if (growFundRec.Split(',').Any(s => s.Trim() == t.cfgFundRewardVo.id.ToString()))
                {
                    t.curState = FundVo.State.canGetAleadyUse;
                }
                else
                {
                    t.curState = FundVo.State.canGetNotUse;
                }
                // Price is the fund diamond times the row rebate; diamond 600 and rebate 0.5 give
                // 300.
                t.rewardPrice = fundVo.diamond * t.cfgFundRewardVo.rebate;
            }
            t.Update();
        }
        if (updateSignal != null) updateSignal(this);
    }


    public double getCurGetNum(string growFundRec)
    {
        if (String.IsNullOrEmpty(growFundRec))
        {
            return 0;
        }
        double re = 0;
        string[] splitIds = growFundRec.Split(new char[] { ',' });
        foreach (var id in splitIds)
        {
            if (String.IsNullOrEmpty(id))
            {
                continue;
            }
            // Each id must exist in the reward pool, since the found row's rebate is read
            // directly. For "4,9" with diamond 600 and rebates 0.5 and 1, the total is 300 + 600 =
            // 900.
            int curGetId = int.Parse(id);
            CfgGrowFundRewardVo curGetRewardVo = GameMain.Instance.staticDataPool.configFundRewardPool._datapool.Find(t => { return t.id == curGetId; });
            double fundPrice = fundVo.diamond * curGetRewardVo.rebate;
            re += fundPrice;
        }
        return re;
    }
}
