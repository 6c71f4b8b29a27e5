/*
 * Tab container for the leaderboard pages. Each button name opens one sub-panel through `ShowSub`,
 * and back closes the container. It also owns the `refreshTime` label, which the child rank panels
 * show or hide.
 */
using UnityEngine;
public class RankPanel : GroupListPanel
{
    public UILabel refreshTime;

    public RankPanel()
    {
    }

    public override void Init()
    {
        // Sub-panel that opens first.
        default_panelId = PANEL_ID.RankPanel_ZongZhanLi;
    }

    public override void InitWidget()
    {
        foreach (GameObject btn in this.basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += this.BtnClick;
        }
        // Child rank panels read this label when their data arrives, so it must be found before
        // any of them receive a response.
        refreshTime = mRoot.transform.Find("Sprite/refreshTime").GetComponent<UILabel>();
    }

	void BtnClick(GameObject goObj)
    {
        // Button names map to sub-panels exactly as written. For example, "meiri" opens
        // `RankPanel_JiNiangZongXingShu`, and "jiniangxingshu" opens `RankPanel_MeiRiPanel`.
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(this.panelId);
                break;
            case "shishi":
                this.ShowSub(PANEL_ID.RankPanel_ZongZhanLi);
                break;
            case "meiri":
                this.ShowSub(PANEL_ID.RankPanel_JiNiangZongXingShu);
                break;
            case "jiniangzongshu":
                this.ShowSub(PANEL_ID.RankPanel_RealTimePanel);
                break;
            case "jiniangxingshu":
                this.ShowSub(PANEL_ID.RankPanel_MeiRiPanel);
                break;
            case "guildLevel":
                this.ShowSub(PANEL_ID.RankPanel_GuildLevel);
                break;
            case "guildCrystal":
                this.ShowSub(PANEL_ID.RankPanel_GuildCrystal);
                break;

        }
    }


}
