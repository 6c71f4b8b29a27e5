/*
 * Shows one list entry for a dungeon that drops a given item and opens that dungeon at the
 * matching difficulty. InitModel must run before SetItemID, because InitView needs the ectype data
 * it loads. InitView checks the three difficulty reward strings in order and takes the first that
 * holds the item, which sets the label and toLevel. It also sets the lock sprite, whose visibility
 * OnClickToInstance then reads as the lock state. An unlocked click closes the related panels and
 * opens the challenge panel at toLevel.
 */
using UnityEngine;
using System.Collections;
using com.torlebex.xxjn.proto;

public class OriginItem : DragItemPanel
{
    public UIDragScrollView dragView;
    public UI2DSprite levelIcon;
    public UISprite spriteLock;
    public UILabel levelName;

    /// <summary>
    /// A value of -1 marks an id that has not been set yet.
    /// </summary>
    private int itemID = -1;
    private int ectypeId = -1;
    private StaticEctypeVo ectypeVo;
    public mlevel toLevel;

    public void Awake()
    {
        dragView.scrollView = GetComponentInParent<UIScrollView>();
    }

    public override void InitModel(object curargs)
    {
        // The first element must be a boxed int ectype id.
        object[] args = (object[])curargs;
        ectypeId = (int)args[0];
        ectypeVo = GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(ectypeId);

        GameTools.ShowChapterIcon(levelIcon, ectypeVo.chapter_id);
    }

    //打开这关
    public void OnClickToInstance()
    {
        if (spriteLock.gameObject.activeSelf)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1008), 0);
        }
        else
        {
            GameTools.ClosePanelID(PANEL_ID.OriginPanel);
            GameTools.ClosePanelID(PANEL_ID.GetSoulOriginPanel);

            int i;
            // Sub-modules are closed from the last one down to index 1, which leaves the first
            // open.
            for (i = GameTools.subModules.Count - 1; i >= 1; i--)
            {
                GameTools.ClosePanelIDManage(GameTools.subModules[i].panelId);
            }

            // List.Find gives null when no chapter matches.
            GameMain.Instance.dataPool.ectypeModel.curSelectChapter = GameMain.Instance.dataPool.ectypeModel.chapters.Find(t => t.chapterId == ectypeVo.chapter_id);
            PanelUnit info = GameTools.OpenPanelID(PANEL_ID.EctypeChallengePanel);
            EctypeUnitInfo unitInfo = new EctypeUnitInfo(ectypeVo.id);
            info.mRoot.GetComponent<EctypeChallengePanel>().SetUnitInfo(unitInfo);
            info.mRoot.GetComponent<EctypeChallengePanel>().ToThereLevels(toLevel);
        }
    }

    public void SetItemID(int id)
    {
        itemID = id;
        InitView();
    }

    bool FindItemInReward(string str)
    {
        CommonReward ad = NGUITools.ParseReward(str, int.MaxValue);
        ArrayList rewardList = NGUITools.ParseArrayList(ad);
        for (int i = 0; i < rewardList.Count; i++)
        {
            object o = rewardList[i];
            // Each parsed entry is an object array whose second element is the ItemDrop.
            object[] args = (object[])o;
            ItemDrop itemdrop = (ItemDrop)args[1];
            // An id also matches at itemID + 80000, so item 1234 matches a drop of 81234.
            if (itemdrop.itemId == itemID || itemdrop.itemId == itemID + 80000)
            {
                return true;
            }
        }
        return false;
    }

    void InitView()
    {
        ConfigItemVo itemVo = GameMain.Instance.staticDataPool.configItemPool.GetConfigItemVo(itemID);
        // If either lookup is null, the label, toLevel and lock stay as they were.
        if (itemVo != null && ectypeVo != null)
        {
            // The earliest matching difficulty wins. If none match, the label and toLevel keep
            // their previous values.
            if (FindItemInReward(ectypeVo.reward_diff1))
            {
                levelName.text = GameTools.GetArrStringToString(ectypeVo.name, ectypeVo.desc, GameTools.GetErrCodeText(1101));
                toLevel = mlevel.easy;
            }
            else if (FindItemInReward(ectypeVo.reward_diff2))
            {
                levelName.text = GameTools.GetArrStringToString(ectypeVo.name, ectypeVo.desc, GameTools.GetErrCodeText(1102));
                toLevel = mlevel.normal;
            }
            else if (FindItemInReward(ectypeVo.reward_diff3))
            {
                levelName.text = GameTools.GetArrStringToString(ectypeVo.name, ectypeVo.desc, GameTools.GetErrCodeText(1103));
                toLevel = mlevel.hard;
            }

            // The entry is unlocked when ectypeDic holds at least ectypeId entries. For example,
            // 12 entries unlock ids up to 12.
            if (GameMain.Instance.dataPool.ectypeDic.Count >= ectypeId)
            {
                spriteLock.gameObject.SetActive(false);
            }
            else
            {
                spriteLock.gameObject.SetActive(true);
            }

        }
    }
}
