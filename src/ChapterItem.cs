/*
 * Represents one chapter tile on the chapter map and raises selectSignal when clicked. InitView
 * loads the chapter picture, disables and darkens tiles that cannot be clicked, and calls
 * showRubyState to set the red-dot markers. While the expedition panel is open, the markers
 * reflect expedition timers for this chapter. Otherwise they reflect whether any star reward box
 * of the chapter is ready to claim.
 */
using UnityEngine;
using static CyraNia.Resource.ResourceCommon;

public class ChapterItem : DragItemPanel
{
    public EctypeChapterInfo chapterInfo;

    public UILabel chapterNum;

    public Callback<ChapterItem> selectSignal;

    public override void InitModel(object curargs)
    {
        object[] paras = curargs as object[];
        chapterInfo = paras[0] as EctypeChapterInfo;

        InitView();
    }

    public void OnClick()
    {
        if (selectSignal != null)
        {
            selectSignal(this);
        }
    }

    public void InitView()
    {
        string path = GameTools.GetArrStringToString(new string[]{
            ResourcePath.Icon.chapterPicprePath, "/", chapterInfo.chapterId.ToString()

        });
        transform.GetComponent<UI2DSprite>().sprite2D = GameTools.LoadAssetIconByType(path, MainDirectType.IconEctypeChapter);

        // A locked chapter loses its collider, so it receives no clicks, and is tinted black.
        transform.collider.enabled = chapterInfo.canClick ? true : false;
        transform.GetComponent<UIWidget>().color = !chapterInfo.canClick ? new Color(0x00, 0x00, 0x00, 1) : new Color(1, 1, 1, 1);
        showRubyState();
    }

    /// <summary>
    /// 红点显示
    /// </summary>
    public void showRubyState()
    {
        transform.Find("expetionLab").gameObject.SetActive(false);

        ExpeditionPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel;
        if (panel.mRoot != null && panel.mRoot.activeSelf)
        {

            transform.Find("ruby").gameObject.SetActive(false);
            ////当出征结束的显示
            var list = GameMain.Instance.dataPool.expeditionModel.getExpeditionList(chapterInfo.chapterId);
            foreach (ExpeditionInfo eset in list)
            {
                com.torlebex.xxjn.proto.CacheExpedition t = GameMain.Instance.dataPool.expeditionModel.getExpedition(eset.vo.id);
                if (t != null)
                {
                    // Remaining time is the duration minus the elapsed server time. For example, a
                    // 600 s expedition started 700 s ago leaves -100, which lights the red dot.
                    int m_surplusTime = eset.vo.time - (Singleton<DataPool>.Instance.GetServerTime() - t.startTime);
                    if (m_surplusTime <= 0)
                    {
                        // Each expedition is checked separately, so the red dot and the running
                        // label can both show when the chapter has both finished and running
                        // expeditions.
                        transform.Find("ruby").gameObject.SetActive(true);
                    }
                    else
                    {
                        transform.Find("expetionLab").gameObject.SetActive(true);
                    }
                }
            }
        }
        else
        {
            /// 如果箱子可以领取
            bool flag = false;
            /// 判断是否显示
            var curChapter = GameMain.Instance.dataPool.ectypeModel.chapters[chapterInfo.chapterId - 1];
            // Chapter ids index the chapters list from 1, and the first chapterMaxBoxNum box
            // entries are checked; the dot shows if any of them is claimable.
            for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; i++)
            {
                var bState = InitChapterBoxState(curChapter.chapterBoxInfo.infos[i]);
                if (bState == BoxRewardPanel.BoxState.boxOpenIng)
                {
                    flag = true;
                }

            }

            transform.Find("ruby").gameObject.SetActive(flag);

        }
    }

    ///主线底部保存设定箱子
    private BoxRewardPanel.BoxState InitChapterBoxState(ChapterBoxUnitInfo chapterBoxUnitInfo)
    {
        EctypeChapterInfo chapterInfo = chapterBoxUnitInfo.chapterInfo;
        var chapterBox = Singleton<DataPool>.Instance.GetAllFuBenBoxProgress();
        // Order matters: too few stars gives boxOpenNo first, then a reward id found in the box
        // progress list gives boxOpenFinish, and anything else counts as claimable.
        if (chapterInfo.allStartNum < chapterBoxUnitInfo.rewardVo.star_num)
        {
            return BoxRewardPanel.BoxState.boxOpenNo;

        }
        if (chapterBox.Contains(chapterBoxUnitInfo.rewardVo.id))
        {
            return BoxRewardPanel.BoxState.boxOpenFinish;
        }

        return BoxRewardPanel.BoxState.boxOpenIng;


    }


    public void HightLight(bool isHightLight)
    {
        transform.Find("Fx").gameObject.SetActive(isHightLight ? true : false);
    }
}
