/*
 * Drives one reward chest in a row of chests, for either an event challenge panel or a chapter
 * star panel. Each Init...View call stores its data source and derives the box state from player
 * progress. It then writes the required amount into the three labels and shows the matching chest
 * object. A click first registers this box on its parent panel. If the chest is claimable, it
 * sends a claim request to the server; otherwise it opens the shared reward tip panel listing the
 * chest's contents.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class BoxRewardPanel : MonoBehaviour
{
    public int boxIndex;//0~3;
    public BoxState boxState = BoxState.boxOpenNo;

    public GameObject btnTips;
    public GameObject boxClose;
    public GameObject boxCanOpen;
    public GameObject boxOpen;

    public UILabel labNumBoxClose;
    public UILabel labNumBoxCanOpen;
    public UILabel labNumBoxOpen;

    //open状态
    public int openCoditionNum;//开启该宝箱需要的数值

    //透明动画
    [Header("特效")]
    public GameObject sprite;
    public Animator openEffectAnimator;
    /// <summary>
    /// boxOpenNo means the requirement is not met. boxOpenIng means the requirement is met but the
    /// reward is unclaimed, shown with the can-open chest. boxOpenFinish means the reward is
    /// already claimed.
    /// </summary>
    public enum BoxState
    {
        boxOpenNo,
        boxOpenFinish,
        boxOpenIng
    }

    void Awake()
    {
        sprite.gameObject.SetActive(false);
        openEffectAnimator.enabled = false;
    }



    /// <summary>
    /// Exactly one of the three chest objects is left active for each state.
    /// </summary>
    private void InitBox(BoxState boxState)
    {
        switch (boxState)
        {
            case BoxState.boxOpenNo:
                boxClose.SetActive(true);
                boxCanOpen.SetActive(false);
                boxOpen.SetActive(false);
                break;
            case BoxState.boxOpenIng:
                boxClose.SetActive(false);
                boxCanOpen.SetActive(true);
                boxOpen.SetActive(false);
                break;
            case BoxState.boxOpenFinish:
                boxClose.SetActive(false);
                boxCanOpen.SetActive(false);
                boxOpen.SetActive(true);
                break;
        }
    }

    private void InitLabel()
    {
        labNumBoxClose.text = openCoditionNum.ToString();
        labNumBoxCanOpen.text = openCoditionNum.ToString();
        labNumBoxOpen.text = openCoditionNum.ToString();
    }

    //-------------------------------------------------------------------
    int eventChapterId;
    //当前的
    Cfg_Event_Box eventBoxVo;
    EventChallengPanel parentEventPanel;

    /// <summary>
    /// Event entry point. eventIndex is zero-based and indexes EventModel.openBoxs. The box state
    /// must be computed before InitBox, because InitBox reads it.
    /// </summary>
    public void InitEventView(int eventIndex, Cfg_Event_Box vo, int eventChapterId, EventChallengPanel parentPanel)
    {
        boxIndex = eventIndex;
        this.eventBoxVo = vo;
        this.eventChapterId = eventChapterId;
        this.parentEventPanel = parentPanel;
        this.openCoditionNum = vo.open_condition;

        UIEventListener.Get(btnTips).onClick = BtnEventClick;
        InitEventBoxState();
        InitLabel();
        InitBox(boxState);
    }
    void InitEventBoxState()
    {
        // openBoxs flags: 0 is unopened, 1 is opened. Example: with point 30, open_condition 25
        // and flag 0, the state becomes boxOpenIng; with point 20 it becomes boxOpenNo. Any other
        // flag value leaves boxState as it was.
        if (EventModel.Instance.openBoxs[boxIndex] == 0)//没开
        {
            if (EventModel.Instance.point >= eventBoxVo.open_condition)
            {
                boxState = BoxState.boxOpenIng;
            }
            else {
                boxState = BoxState.boxOpenNo;
            }
           
        }
        if (EventModel.Instance.openBoxs[boxIndex] == 1)//开了
        {
           
                boxState = BoxState.boxOpenFinish;
        }
    }

    void BtnEventClick(GameObject go)
    {
        // The parent is told which box was clicked before any request or tip is shown.
        parentEventPanel.boxRewardPanel = this;
        switch (boxState)
        {
            case BoxState.boxOpenNo:
            case BoxState.boxOpenFinish:
                ShowEventRewardPanel();
                break;
            case BoxState.boxOpenIng:
                // The server takes a one-based box number, so index 0 is sent as 1.
                Core.GGameMsgProcess.GetInstance().SendOpenBox(eventChapterId, boxIndex + 1);
                break;
        }
    }
    private void ShowEventRewardPanel()
    {
      
        GameTools.OpenPanelID(PANEL_ID.BoxRewardTipsPanel);

        // The tip panel is filled only if opening it left it visible; otherwise nothing more
        // happens.
        if (SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].isVisable)
        {
            SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].mRoot.GetComponent<BoxRewardTipPanel>().InitEventView(eventBoxVo);
        }
    }

    //-----------------------------------------------------------------------
    ChapterBoxUnitInfo chapterBoxUnitInfo;
    FuBenInitShowPanel parentChapterPanel;
    /// <summary>
    /// Chapter entry point. The requirement is the configured star count, and claiming uses
    /// rewardId rather than the box index.
    /// </summary>
    public void InitChapterView(int chapterIndex, ChapterBoxUnitInfo chapterBoxUnitInfo, FuBenInitShowPanel parentPanel)
    {
        boxIndex = chapterIndex;
        this.chapterBoxUnitInfo = chapterBoxUnitInfo;
        this.parentChapterPanel = parentPanel;
        this.openCoditionNum = chapterBoxUnitInfo.rewardVo.star_num;
        UIEventListener.Get(btnTips).onClick = BtnChapterClick;
        InitChapterBoxState();
        InitLabel();
        InitBox(boxState);
    }
    public ChapterBoxUnitInfo GetChapterBoxUnitInfo()
    {
        return chapterBoxUnitInfo;
    }
    void InitChapterBoxState()
    {
        //当前章节数据
        var chapterInfos = chapterBoxUnitInfo.chapterInfo;
        //获取所有已经开启的宝箱ID
        List<int> box = DataPool.Instance.GetAllFuBenBoxProgress();

        // Example: with 12 stars earned and star_num 15, the state is boxOpenNo. With 15 or more
        // stars, it is boxOpenFinish if the reward id is among the claimed ids, and boxOpenIng
        // otherwise.
        if (chapterInfos.allStartNum < chapterBoxUnitInfo.rewardVo.star_num)
        {
            boxState = BoxState.boxOpenNo;
        }
        else
        {
            if (box.Contains(chapterBoxUnitInfo.rewardVo.id))
            {
                boxState = BoxState.boxOpenFinish;

            }
            else {
                boxState = BoxState.boxOpenIng;
            }
        }

    }
    void BtnChapterClick(GameObject go)
    {
        parentChapterPanel.boxRewardPanel = this;
        switch (boxState)
        {
            case BoxState.boxOpenNo:
            case BoxState.boxOpenFinish:
                ShowChapterRewardPanel();
                break;
            case BoxState.boxOpenIng:
                Core.GGameMsgProcess.GetInstance().SendRecChapterStarReward(chapterBoxUnitInfo.rewardId);
                break;
        }
    }

    private void ShowChapterRewardPanel()
    {
        GameTools.OpenPanelID(PANEL_ID.BoxRewardTipsPanel);
        if (SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].isVisable)
        {
            SceneMgr.Instance.current.panels[PANEL_ID.BoxRewardTipsPanel].mRoot.GetComponent<BoxRewardTipPanel>().InitChapterView(chapterBoxUnitInfo);
        }
    }
}
