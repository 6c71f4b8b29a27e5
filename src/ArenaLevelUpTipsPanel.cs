/*
 * Shows a popup that compares the player's stored arena title with a new title value. For the next
 * title up, it shows that title's arena score, gold and fame threshold against the current fame.
 * Callers set nowTitleValue and curAddFrameValue before the panel is enabled, because OnEnable
 * reads them through initView to build the view. Clicking the button writes the new title into the
 * role model and closes the panel.
 */
using UnityEngine;
using System.Linq;

public class ArenaLevelUpTipsPanel : PanelUnit
{

    /// <summary>
    /// Id of the title being reached; initView compares it with the highest configured id to choose
    /// between the next-rank and max-rank views.
    /// </summary>
    public int nowTitleValue = 0;
    /// <summary>
    /// Current fame, shown as the left side of the prestige progress text.
    /// </summary>
    public int curAddFrameValue = 0;

    public UILabel oldTitle
    {
        get
        {
            return basePanel.label[0];
        }
    }

    public UILabel nowTitle
    {
        get
        {
            return basePanel.label[1];
        }
    }

    public UILabel prestigeNum
    {
        get
        {
            return basePanel.label[2];
        }
    }

    public UILabel arenaScoreNum
    {
        get { return basePanel.label[3]; }
    }

    public UILabel goldnum
    {
        get
        {
            return basePanel.label[4];
        }
    }

    public UI2DSprite oldTitleIcon
    {
        get { return basePanel.sprite[0]; }
    }

    public UI2DSprite nowTitleIcon
    {
        get { return basePanel.sprite[1]; }
    }

    public GameObject nextRankView
    {
        get { return basePanel.view[0]; }
    }

    public GameObject maxRankView
    {
        get { return basePanel.view[1]; }
    }


    public GameObject clickBtn
    {
        get
        {
            return basePanel.btns[0];
        }
    }

    public override void InitWidget()
    {
        UIEventListener.Get(clickBtn).onClick += OnBtnClick;
    }

    public override void OnEnable()
    {
        initView();
    }

    public override void OnDisable()
    {
        // Both icons are cleared here and set again by initView on each enable.
        oldTitleIcon.sprite2D = null;
        nowTitleIcon.sprite2D = null;
    }

    public void initView()
    {
        CfgArenaTitleVo oldTitleData = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(item => item.id == GameMain.Instance.dataPool.roleModel.arenaTitle);
        oldTitle.text = oldTitleData.name;
        GameTools.ShowTitleIcon(oldTitleIcon, GameMain.Instance.dataPool.roleModel.arenaTitle);

        CfgArenaTitleVo nowTitleData = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(item => item.id == nowTitleValue);
        nowTitle.text = nowTitleData.name;
        GameTools.ShowTitleIcon(nowTitleIcon, nowTitleValue);

        // If nowTitleValue equals this largest id, there is no higher title, so only maxRankView
        // is shown.
        int maxId = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Max(t => t.id);

        if (nowTitleValue != maxId)
        {
            nextRankView.SetActive(true);
            maxRankView.SetActive(false);

            // The next title is looked up as id nowTitleValue + 1. For example, 3 shows the score,
            // gold and fame floor of title 4.
            CfgArenaTitleVo nextTitleData = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(item => item.id == (nowTitleValue + 1));

            arenaScoreNum.text = nextTitleData.arena_score.ToString();
            goldnum.text = nextTitleData.gold.ToString();

            // With fame 120 and a fame_floor of 300, this shows "120/300".
            prestigeNum.text = curAddFrameValue + "/" + nextTitleData.fame_floor;
        }
        else
        {
            nextRankView.SetActive(false);
            maxRankView.SetActive(true);
        }
    }

    public void OnBtnClick(GameObject btn)
    {
        // arenaTitle is written only here, so initView reads it as the old title until the button
        // is clicked.
        GameMain.Instance.dataPool.roleModel.arenaTitle = nowTitleValue;
        GameTools.ClosePanelID(PANEL_ID.ArenaLevelUpTipsPanel);
    }
}
