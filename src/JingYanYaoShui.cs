/*
 * Shows one experience item in the hero detail panel and spends it on the current hero on click or
 * long press. InitModel stores the item data and draws the view, and Start finds the hero detail
 * panel and subscribes to the LongPressButton. Use checks role-level gates, stock and the hero's
 * level cap before it lowers the local count and sends an upgrade packet. The panel's bSendOk flag
 * allows one send at a time, and Update redraws every frame so the count follows local decrements.
 */
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;
using Core;

public class JingYanYaoShuiModel
{
    public long itemDBId;
    public int itemId;
    public int itemQuality;
    /// <summary>
    /// initNum keeps the count given at construction, while itemNum is lowered locally on each sent
    /// use.
    /// </summary>
    public int initNum;
    public int itemNum;
    public string itemName;
    public int addValue;
    public JingYanYaoShuiModel(long itemDBId,int itemId, int itemQuality, int itemNum, string itemName, int addValue)
    {
        this.itemDBId = itemDBId;
        this.itemId = itemId;
        this.itemQuality = itemQuality;
        this.initNum = itemNum;
        this.itemNum = itemNum;
        this.itemName = itemName;
        this.addValue = addValue;
    }
}

public class JingYanYaoShuiItem : DragItemPanel
{
    public JingYanYaoShuiModel model;

    public LongPressButton button;

    public UI2DSprite icon;
    public UI2DSprite qualityIcon;
    public UILabel num;
    public UILabel name_property;
    public UILabel singleExp;

    MainScene_HeroDetailPanel HeroDetailPanel;

    /// <summary>
    /// Read from the shared HeroDetailModel on every access, so it reflects whichever hero the
    /// model holds at that moment.
    /// </summary>
    public CacheSoul soul
    {
        get
        {
            return (AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel).soul;            
        }
    }

    void Start()
    {        
        HeroDetailPanel = SceneMgr.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;

        button.onClickStartTriggerSignal += OnStartClick;
        // The long-press repeat is hooked only if the item was in stock when Start ran. A click
        // still reaches Use through the event listener below.
        if (model.itemNum > 0)
        {
            button.onPressStartTirggerSignal += Onbutton;
        }
        UIEventListener.Get(button.gameObject).onClick += Use;        
    }

    public override void InitModel(System.Object curargs)
    {        
        object[] data = (object[])curargs;
        model = (JingYanYaoShuiModel)data[0];
        InitView();
    }

    public void Onbutton(LongPressButton button)
    {
        Use(null);
    }

    public void OnStartClick(LongPressButton button)
    {
        if (model.itemNum <= 0)
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(601), 0, false);
    }

    void Use(GameObject btn)
    {
        bool pass = true;

        // Item ids 20301, 20401 and 20501 require role levels 5, 15 and 20. A failed gate shows a
        // tip and blocks the send, while 20201 and any other id have no gate.
        if (pass && model.itemNum > 0) 
        {
            switch (model.itemId)
            {                    
                case 20201:
                    break;
                case 20301:
                    if (GameMain.Instance.dataPool.roleInfo.level < 5)
                    {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(505, "5"), 0, false);
                        pass = false;
                    }
                    break;
                case 20401:
                    if (GameMain.Instance.dataPool.roleInfo.level < 15)
                    {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(505, "15"), 0, false);
                        pass = false;
                    }
                    break;
                case 20501:
                    if (GameMain.Instance.dataPool.roleInfo.level < 20)
                    {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(505, "20"), 0, false);
                        pass = false;
                    }
                    break;
            }                          
        }

        // Running out of stock, or a hero at the level cap with full experience, ends the current
        // long press so the repeat stops firing.
        if (model.itemNum <= 0)
        {
            CloseLongPressButtonCallback();            
            return;
        }
        if (soul.level >= SystemDataContant.curSoulLevelLimit && soul.exp >= Formula.GetSoulExp(soul.level))
        {
            CloseLongPressButtonCallback();            
            return;            
        }     

        // bSendOk is cleared right after sending, so further clicks or long-press ticks are
        // ignored until something sets it true again. The local count drops before any reply
        // arrives.
        if (pass && HeroDetailPanel != null && HeroDetailPanel.bSendOk)
        {
            model.itemNum--;
            GGameMsgProcess.GetInstance().SendUpSoulLvPacket(soul.id, model.itemDBId);
            HeroDetailPanel.bSendOk = false;
        }
    }

    void CloseLongPressButtonCallback()
    {
        button.isOnPress = false;
    }

    public void InitView()
    {
        GameTools.JustShowItemIcon(icon, model.itemId);
        GameTools.ShowItemQualityIcon(qualityIcon, model.itemId);
        this.num.text = model.itemNum.ToString();
        this.name_property.text = model.itemName;
        this.singleExp.text = GameTools.GetErrCodeText(504,model.addValue.ToString());        
    }

    /// <summary>
    /// Redrawing every frame keeps the count label in step with itemNum without explicit refresh
    /// calls.
    /// </summary>
    void Update()
    {
        InitView();
    }
}
