/*
 * Shows one buy-with-one offer: its reward grid, original price and current price. SetActDataVo
 * must run before Start, because Start parses actDataVo.outcome. The original price's currency
 * decides both the price icons and which balance OnBuyBtn checks. The button group is hidden on
 * Awake.
 */
using UnityEngine;

public class ActBuyWithOneItemPanel : MonoBehaviour
{
    public UIGrid outcomeGrid;
    public UIButton btnBuy;
    public UILabel labBuyedNum;
    public UISprite sprMask;
    public UILabel labCostPrice;
    public UILabel labCurPrice;
    public UISprite duesprite;
    public UISprite completesprite;
    public UILabel labMaskText;
    public UISprite daysprite;
    public UISprite sprCostMoney;//原价钱图标
    public UISprite sprCurMoney;//现钱图标
    public GameObject goButtonGroup;

    private StaticActBuyWithOneVo actDataVo;
    /// <summary>
    /// Holds the current price in whichever currency it parsed, gold or diamond, despite the name.
    /// </summary>
    private int nDiamond;
    MoneyType moneyType;
    private enum MoneyType
    {
        zijin = 1,
        zuanshi = 2,
    }

    private int nLeftSingleNum;

    /// <summary>
    /// Hides the buttons before anything else runs.
    /// </summary>
    void Awake()
    {
        goButtonGroup.SetActive(false);
    }

    void Start()
    {
        if (!string.IsNullOrEmpty(actDataVo.outcome))
        {
            com.torlebex.xxjn.proto.CommonReward oProduceReward = NGUITools.ParseReward(actDataVo.outcome, int.MaxValue);
            NGUITools.ShowCommonReward(outcomeGrid,oProduceReward);       
        }
    }


    /// <summary>
    /// Checks gold or diamond against nDiamond depending on moneyType and shows tip 8084 or 8085
    /// when the balance is short. It shows tip 8086 when nLeftSingleNum is zero.
    /// </summary>
    public void OnBuyBtn()
    {
        if (moneyType == MoneyType.zijin)
        {
            if (GameMain.Instance.dataPool.roleInfo.gold < nDiamond)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8084, new string[] { GameMain.Instance.dataPool.roleInfo.diamond.ToString() }), 0);
                return;
            }
        }
        else
        {
            if (GameMain.Instance.dataPool.roleInfo.diamond < nDiamond)
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8085, new string[] { GameMain.Instance.dataPool.roleInfo.diamond.ToString() }), 0);
                return;
            }
        }

        if (nLeftSingleNum == 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8086, new string[] { }), 0);
            return;
        }

      
    }

    /// <summary>
    /// Diamond wins over gold for both prices. For example, old_cost of 200 diamonds and cost of
    /// 150 diamonds show 200 and 150 with zuanshi icons and set nDiamond to 150. If both amounts
    /// are zero, neither the label nor moneyType changes.
    /// </summary>
    public void SetActDataVo(StaticActBuyWithOneVo vo)
    {
        actDataVo = vo;
        com.torlebex.xxjn.proto.CommonReward oriPrice =  NGUITools.ParseReward(actDataVo.old_cost,int.MaxValue);
        if (oriPrice.diamond != 0)
        {
            labCostPrice.text = oriPrice.diamond.ToString();
            sprCostMoney.spriteName = "zuanshi";
            sprCurMoney.spriteName = "zuanshi";
            moneyType = MoneyType.zuanshi;
        }
        else if (oriPrice.gold != 0)
        {
            labCostPrice.text = oriPrice.gold.ToString();
            sprCostMoney.spriteName = "zijin";
            sprCurMoney.spriteName = "zijin";
            moneyType = MoneyType.zijin;
        }
        // The current price's currency is not checked against moneyType, which comes only from the
        // original price.
        com.torlebex.xxjn.proto.CommonReward curPrice = NGUITools.ParseReward(actDataVo.cost, int.MaxValue);
        if (curPrice.diamond != 0)
        {
            labCurPrice.text = curPrice.diamond.ToString();
            nDiamond = curPrice.diamond;
        }
        else if (curPrice.gold != 0)
        {
            labCurPrice.text = curPrice.gold.ToString();
            nDiamond = curPrice.gold;
        }
    }

}
