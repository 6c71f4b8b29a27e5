/*
 * Shows what a reward chest contains and what it requires, for either a chapter star box or an
 * event box. Awake hides both title markers and wires the close button. OnEnable hides the
 * background, so the panel stays blank until an Init...View call fills the label and grid, shows
 * its title and reveals the background.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class BoxRewardTipPanel : MonoBehaviour
{
    public GameObject bg;
    public UILabel labOpenCondition;
    public GameObject btnClose;
    public UIGrid grid;

    public Cfg_Event_Box eventBoxVo;
    public ChapterBoxUnitInfo chapterBoxUnitInfo;
    public int openCoditionNum;

    public GameObject goChapterStar;
    public GameObject goEventStar;

    void Awake()
    {
        goChapterStar.SetActive(false);
        goEventStar.SetActive(false);

        // Closing goes through the panel manager by id rather than destroying this object.
        UIEventListener.Get(btnClose).onClick = (GameObject go) =>
        {
            GameTools.ClosePanelID(PANEL_ID.BoxRewardTipsPanel);
        };

    }
    /// <summary>
    /// This runs each time the panel is shown, so the background stays hidden until new content has
    /// been filled in.
    /// </summary>
    void OnEnable()
    {
        bg.SetActive(false);
    }

    public void InitChapterView(ChapterBoxUnitInfo chapterBox)
    {
        this.chapterBoxUnitInfo = chapterBox;
        this.openCoditionNum = chapterBox.rewardVo.star_num;
        InitLabel();
        InitChapterGrid();

        //title
        this.goChapterStar.SetActive(true);
        bg.SetActive(true);
    }
    public void InitEventView(Cfg_Event_Box eventBoxVo)
    {
        this.eventBoxVo = eventBoxVo;
        this.openCoditionNum = eventBoxVo.open_condition;
        InitLabel();
        InitEventGrid();

        this.goEventStar.SetActive(true);
        bg.SetActive(true);
    }
    private void InitLabel()
    {
        labOpenCondition.text = openCoditionNum.ToString();
    }
    private void InitChapterGrid()
    {
        CommonReward cr = NGUITools.ParseReward(chapterBoxUnitInfo.rewardVo.star_reward, int.MaxValue);
        NGUITools.ShowCommonReward(grid, cr);

    }
    /// <summary>
    /// Builds the reward list from four fixed config slots, skipping any slot whose id or amount is
    /// zero. Item type 1 maps to drop type 0 and every other type maps to 3; for example,
    /// item_type_2 = 2 gives type 3.
    /// </summary>
    private void InitEventGrid()
    {
        CommonReward cr = new CommonReward();
        if (eventBoxVo.item_id_1 != 0 && eventBoxVo.item_num_1 != 0)
        {
            cr.item.Add(new ItemDrop { itemId = eventBoxVo.item_id_1, num = eventBoxVo.item_num_1,
                type =eventBoxVo.item_type_1==1?0:3
            });
        }
        if (eventBoxVo.item_id_2 != 0 && eventBoxVo.item_num_2 != 0)
        {
            cr.item.Add(new ItemDrop
            {
                 itemId = eventBoxVo.item_id_2,
                  num = eventBoxVo.item_num_2,
                  type = eventBoxVo.item_type_2 == 1 ? 0 : 3});
        }
        if (eventBoxVo.item_id_3 != 0 && eventBoxVo.item_num_3 != 0)
        {
            cr.item.Add(new ItemDrop
            {
                itemId = eventBoxVo.item_id_3,
                num = eventBoxVo.item_num_3,
                type = eventBoxVo.item_type_3 == 1 ? 0 : 3
            });
        }
        if (eventBoxVo.item_id_4 != 0 && eventBoxVo.item_num_4 != 0)
        {
            cr.item.Add(new ItemDrop
            {
                itemId = eventBoxVo.item_id_4,
                num = eventBoxVo.item_num_4,
                type = eventBoxVo.item_type_4 == 1 ? 0 : 3
            });
        }
        NGUITools.ShowCommonReward(grid, cr);
    }

}
