/*
 * Shows one reward tier of the carnival final prize as an entry in a draggable list. InitModel
 * unpacks the info object passed in by the panel and keeps the config row, button state and
 * current score. initView then fills the labels, sets which button shows and builds the reward
 * icons. A click on either button records this entry on the parent panel and sends a claim request
 * that carries the tier id.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class ActCarnivalFinalRewardItem : DragItemPanel
{
    /// <summary>
    /// 奖励
    /// </summary>
    public UIGrid grid;
    /// <summary>
    /// 任务标题
    /// </summary>
    public UILabel labAwardName;
    /// <summary>
    /// 积分
    /// </summary>
    public UILabel labScore;
    /// <summary>
    /// 按钮领取;
    /// </summary>
    public GameObject btnGet;
    /// <summary>
    /// 按钮已完成
    /// </summary>
    public GameObject btnFinish;

    public ActCarnivalFinalRewardPanel actCarnivalFinalRewardPanel; 
    /// <summary>
    /// 表
    /// </summary>
    Cfg_carnival_final cfgCarnivalFinal;
    /// <summary>
    /// 按钮状态
    /// </summary>
    ActCarnivalFinalRewardItemInfo.BtnState btnState;
    int currScore;

    public override void InitModel(object curargs)
    {
        // Both buttons go to the same handler, which sends a claim for this tier.
        UIEventListener.Get(btnGet).onClick = btnOnClick;
        UIEventListener.Get(btnFinish).onClick = btnOnClick;

        // The argument must be an ActCarnivalFinalRewardItemInfo, because any other object makes
        // the cast throw InvalidCastException.
        ActCarnivalFinalRewardItemInfo actCarnivalFinalRewardItemInfo = (ActCarnivalFinalRewardItemInfo)curargs;
        actCarnivalFinalRewardPanel = actCarnivalFinalRewardItemInfo.parent;
        cfgCarnivalFinal = actCarnivalFinalRewardItemInfo.cfg_carnival_final;
        btnState = actCarnivalFinalRewardItemInfo.btnState;
        currScore = actCarnivalFinalRewardItemInfo.currScore;

        initView();
    }

    public void initView()
    {
        labAwardName.text = cfgCarnivalFinal.desc;
        // Progress text is built from three parts: the player's total score, a slash, and the
        // score this tier requires.
        labScore.text = GameTools.GetArrStringToString(new string[] { currScore.ToString(), "/", cfgCarnivalFinal.score.ToString() });
        btnStates();
        showReward();
    }


    /// <summary>
    /// Collects this tier's gold, diamonds and up to four items into one CommonReward. With p false
    /// the reward is drawn into this entry's grid, and with p true it is handed to
    /// SceneMgr.CreateCommandPanel instead.
    /// </summary>
    public void showReward(bool p = false)
    {
        // Returns without drawing anything while no config row is set.
        if (cfgCarnivalFinal == null) {
            return;
        }
        com.torlebex.xxjn.proto.CommonReward commonreward = new com.torlebex.xxjn.proto.CommonReward();
        // Zero gold or diamonds are skipped, so the reward holds only non-zero amounts.
        if (cfgCarnivalFinal.gold != 0)
        {
            commonreward.gold = cfgCarnivalFinal.gold;
        }
        if (cfgCarnivalFinal.diamond != 0)
        {
            commonreward.diamond = cfgCarnivalFinal.diamond;
        }
        if (cfgCarnivalFinal.item_1 != 0)
        {
            // An item id of 0 means the slot is empty, and a negative count is clamped to 0; for
            // example, an item_1_num of -1 gives num 0. Every item is given type 0.
            commonreward.item.Add(new ItemDrop() { type = 0, itemId = cfgCarnivalFinal.item_1, num = cfgCarnivalFinal.item_1_num >= 0 ? cfgCarnivalFinal.item_1_num : 0 });
        }
        if (cfgCarnivalFinal.item_2 != 0)
        {
            commonreward.item.Add(new ItemDrop() { type = 0, itemId = cfgCarnivalFinal.item_2, num = cfgCarnivalFinal.item_2_num >= 0 ? cfgCarnivalFinal.item_2_num : 0 });
        }
        if (cfgCarnivalFinal.item_3 != 0)
        {
            commonreward.item.Add(new ItemDrop() { type = 0, itemId = cfgCarnivalFinal.item_3, num = cfgCarnivalFinal.item_3_num >= 0 ? cfgCarnivalFinal.item_3_num : 0 });
        }
        if (cfgCarnivalFinal.item_4 != 0)
        {
            commonreward.item.Add(new ItemDrop() { type = 0, itemId = cfgCarnivalFinal.item_4, num = cfgCarnivalFinal.item_4_num >= 0 ? cfgCarnivalFinal.item_4_num : 0 });
        }
        if (!p)
        {
            NGUITools.ShowCommonReward(grid, commonreward);
        }
        else {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(commonreward, null);
        }
    }

    /// <summary>
    /// btn状态
    /// </summary>
    private void btnStates()
    {
        // Both buttons are hidden first, so only the button for the current state ends up visible,
        // and an unrecognised state leaves both hidden.
        btnGet.SetActive(false);
        btnFinish.SetActive(false);
        switch (btnState)
        {
            case ActCarnivalFinalRewardItemInfo.BtnState.BtnNoTouch:
                btnGet.SetActive(true);
                // The locked state still shows the claim button, but greyed out and with its
                // collider off so it cannot be clicked.
                btnGet.collider.enabled = false;
                NGUITools.SetButtonStateGreyDisabled(btnGet.GetComponent<UIButton>());
                break;
            case ActCarnivalFinalRewardItemInfo.BtnState.BtnGet:
                btnGet.SetActive(true);
                // The collider is switched back on here because the locked branch turns it off on
                // the same object.
                btnGet.collider.enabled = true;
                break;
            case ActCarnivalFinalRewardItemInfo.BtnState.BtnFinish:
                // A claimed tier shows only btnFinish, which is wired to the same claim handler.
                btnFinish.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 按钮事件
    /// </summary>
    /// <param name="go"></param>
    private void btnOnClick(GameObject go)
    {
        // Marks this entry on the panel as the one being claimed before the request is sent.
        actCarnivalFinalRewardPanel.currActCarnivalFinalRewardItem = this;
        GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_Reward_packet(cfgCarnivalFinal.id);
    }
}
