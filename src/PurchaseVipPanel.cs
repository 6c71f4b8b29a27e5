/*
 * Shows the rewards of a draw and offers to buy the same draw again. Create fills the item grids,
 * hides both buttons, queues a soul reveal for each type-1 drop and schedules OnBuyFinish after
 * kuang_timer1 seconds, which plays the quality effects and shows the buttons again. Update shows
 * the queued reveals one at a time: it dequeues a unit when none is current, opens ShowGetSoul
 * once, and the reveal's callback clears the state so the next unit can follow. The buy button
 * checks diamonds, sends a CManuPacket for buyType and records the purchase on JianZaoPanel.
 */
using System.Collections.Generic;
using CyraNia;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;

public class PurchaseVipPanel : MonoBehaviour
{
    public GameObject btnBuy;

    public GameObject btnClose;

    public BoxItemGrid[] items;

    public UI2DSprite spMoney;

    public UILabel txtPrice;

    /// <summary>
    /// Set by Create and sent as the manuId when the buy button repeats the draw.
    /// </summary>
    private int buyType;

    [Header("框特效展示时间")]
    public float kuang_timer1 = 5f;
    private Queue<ShowHeroSoulUnit> heroSoulUnits = new Queue<ShowHeroSoulUnit>();
    private ShowHeroSoulUnit curHeroUnit;
    /// <summary>
    /// True while a ShowGetSoul reveal is open, so Update does not open a second one for the same
    /// unit.
    /// </summary>
    public bool hasShowUI = false;
    public class ShowHeroSoulUnit
    {
        public int soulId;
        public bool isHas;
    }

    private void Start()
    {
        UIEventListener.Get(btnBuy).onClick = BtnClick;
        UIEventListener.Get(btnClose).onClick = BtnClick;
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "btnBuy":
                // The affordability check reads the cost of manu config 3, the same value Create
                // puts in txtPrice, whatever buyType holds.
                int diamondCost = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).cost;
                if (Singleton<DataPool>.Instance.roleInfo.diamond >= diamondCost)
                {
                    CManuPacket packet = new CManuPacket();
                    packet.data.manuId = buyType;
                    packet.data.num = 1;
                    GameMain.Instance.Send(packet);

                    JianZaoPanel.instance.buyType = buyType;
                    JianZaoPanel.instance.buyTimes = 1;
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
                }
                break;

            case "btnClose":
                JianZaoPanel.instance.ClosePanel();
                break;
        }
    }

    void Update()
    {
        // Taking a unit and showing it happen on separate frames: one frame dequeues, a later
        // frame opens the reveal.
        if (curHeroUnit == null)
        {
            if (heroSoulUnits.Count > 0)
            {
                curHeroUnit = heroSoulUnits.Dequeue();
                Debugger.Log("   heroSoulUnits.Dequeue " + curHeroUnit.soulId);
            }
        }
        else if(!hasShowUI)
        {
            hasShowUI = true;
            Singleton<SceneMgr>.Instance.ShowGetSoul(curHeroUnit.soulId, () =>
            {
                if (curHeroUnit.isHas)
                {
                    ConfigHeroVo vo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(curHeroUnit.soulId);
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2082), new string[]
                    {
                        vo.name,
                        vo.frag_num.ToString(),
                        vo.name
                    }));                 
                }

                // Clearing both fields lets the next Update dequeue the following unit.
                curHeroUnit = null;
                hasShowUI = false;
            });        
        }
    }

    public void Create(IList<ItemDrop> drops, int type, int times)
    {
        // Both buttons stay hidden until OnBuyFinish runs.
        btnBuy.gameObject.SetActive(false);
        btnClose.gameObject.SetActive(false);

        buyType = type;

        int diamondCost = Singleton<StaticDataPool>.Instance.configManuPool.GetConfigManuVo(3).cost;
        txtPrice.text = diamondCost.ToString();

        for (int i = 0; i < drops.Count; i++)
        {
            Debugger.Log(GameTools.GetArrStringToString(i.ToString(), " type " + drops[i].type, " itemId ", drops[i].itemId.ToString(), " num ", drops[i].num.ToString(), " frag ", drops[i].frag.ToString()));
            items[i].InitModel(BoxRewardType.item, drops[i]);

            // Only type-1 drops get a reveal; isHas is true when frag is nonzero, which adds the
            // tip after the reveal closes.
            if (drops[i].type == 1)
            {
                Debugger.Log("   heroSoulUnits.Enqueue " + drops[i].itemId);
                this.heroSoulUnits.Enqueue(new ShowHeroSoulUnit()
                {
                    soulId = drops[i].itemId,
                    isHas = drops[i].frag == 0 ? false : true
                });
            }
        }

        // With the default of 5, the buttons come back 5 seconds after Create.
        vp_Timer.In(kuang_timer1, OnBuyFinish, null);
    }

    public void OnBuyFinish()
    {
        // The loop starts at 1, so items[0] gets no quality effect.
        for (int i = 1; i < items.Length; i++)
        {
            items[i].ShowQualityFx();
        }

        btnBuy.gameObject.SetActive(true);
        btnClose.gameObject.SetActive(true);
    }
}
