/*
 * Fills an arena rule panel with the reward for the current rank, the rewards of the current
 * title, and progress toward the next title. The close button hides the panel. InitView reads
 * rankNo, title and curAddFrame, so those fields must be set before it runs.
 */
using System.Linq;
using UnityEngine;

public class Arena_Rule_Panel : PanelUnit
{
    /// <summary>
    /// 当前奖励排名
    /// </summary>
    public int rankNo;
    /// <summary>
    /// 当前称号
    /// </summary>
    public int title;
    //当前增加的威望
    public int curAddFrame;
    public Arena_Rule_Panel()
    {
    }

    public override void InitWidget()
    {
        // Every button in the panel is routed to OnBtnClick, but only the one named guanbiB does
        // anything.
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += OnBtnClick;
        }
    }

    public override void OnEnable()
    {
        
    }

    public void OnBtnClick(GameObject btn)
    {
        // Buttons are matched by GameObject name, so renaming a button in the prefab silently
        // disconnects it.
        switch (btn.name)
        {
            case "guanbiB":
                this.Hide();
                break;
        }
    }


    /// <summary>
    /// Fills three areas: view[0] holds the rank reward, view[1] the next title, and view[2]
    /// replaces view[0] when the rank has no reward.
    /// </summary>
    private void InitView()
    {
        var rewardContent = GameMain.Instance.staticDataPool.arenaRankRewardConfigPool.getCurRankReward(rankNo);
        
        JNDebugger.Debugger.Log(" rewardContent  " + rewardContent);

        // A null reward hides view[0] and its four labels and shows view[2], so labels 0 to 3 keep
        // whatever text they had before.
        if (rewardContent!=null)
        {
            basePanel.view[0].gameObject.SetActive(true);
            basePanel.label[0].text = this.rankNo.ToString();
            basePanel.label[1].text = rewardContent.diamond.ToString();
            basePanel.label[2].text = rewardContent.arena_score.ToString();
            basePanel.label[3].text = rewardContent.gold.ToString();
            basePanel.view[2].gameObject.SetActive(false);
        }
        else
        {
            basePanel.view[0].gameObject.SetActive(false);
            basePanel.view[2].gameObject.SetActive(true);
        }


        //---称号
        CfgArenaTitleVo curTitle = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == title);
        basePanel.label[4].text = GameTools.GetErrCodeText(8064,curTitle.name);
        GameTools.ShowTitleIcon(basePanel.sprite[0], title);
        basePanel.label[5].text = curTitle.arena_score.ToString();
        basePanel.label[6].text = curTitle.gold.ToString();

        // The top title is the one with the largest id in the config. Below it, the next title is
        // looked up as id title + 1.
        var maxTitle = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Max(t =>t.id);
        if(title != maxTitle)//不是最后一个阶段
        {
            basePanel.view[1].gameObject.SetActive(true);
            CfgArenaTitleVo nextTitle = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == title + 1);
            basePanel.label[7].text = GameTools.GetErrCodeText(8065, nextTitle.name);

            GameTools.ShowTitleIcon(basePanel.sprite[1], title + 1);
            basePanel.label[8].text = nextTitle.arena_score.ToString();
            basePanel.label[9].text = nextTitle.gold.ToString();
            // For example, with title 3 and curAddFrame 120, where title 4 has fame_floor 300,
            // this label reads "120/300".
            basePanel.label[10].text = this.curAddFrame + "/" + nextTitle.fame_floor;
        }
        else
        {
            basePanel.view[1].gameObject.SetActive(false);
            // At the top title the next-title area is hidden, and label[7] shows text 8066 with no
            // arguments.
            basePanel.label[7].text = GameTools.GetErrCodeText(8066);
        }

    }
}
