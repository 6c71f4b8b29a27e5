/*
 * Fills one row of a guild ranking list from a GuildRankVo. InitModel unpacks the row arguments
 * and calls InitView. InitView first renders the place: a no-guild placeholder, a plain number, a
 * crown for places 1 to 3, or one or two digit sprites. It then shows the guild's emblem, frame,
 * level or crystal value, and names. The self row and other rows take different paths for the
 * place, and a self row whose player has no guild returns early without reading the guild record.
 */
using UnityEngine;

#region 用来显示一个公会排名数据的结构体
/// <summary>
/// Data for one guild row: which ranking it belongs to, the place in that ranking, and the guild
/// record received from the server.
/// </summary>
public class GuildRankVo
{
    public RankType type;
    /// <summary>
    /// Place in the ranking; on the self row -1 shows a "not ranked" text instead of a number, and
    /// 1 to 3 also show a crown.
    /// </summary>
    public int rankNum;
    public com.torlebex.xxjn.proto.UnionRankData unit;
}
#endregion

public class GuildRankBar : DragItemPanel
{
    /// <summary>
    /// True for the row describing the player's own guild, which shows its place as a label instead
    /// of through selectMgr.
    /// </summary>
    public bool isShowSelf;
    public GuildRankVo model;

    public UILabel selfRank;

    /// <summary>
    /// Switches between display styles for the place: SetStar(0) for a top-three sprite, 1 for a
    /// single digit, 2 for two digits with a child named "ge".
    /// </summary>
    public selectManager selectMgr;

    public GameObject watchBtn;

    public UI2DSprite guildKuang;
    public UI2DSprite guildIcon;
    public UISprite crown;
    public UILabel desc1;

    /// <summary>
    /// levelLab and crystalLab are toggled as a pair by model.type, so only the caption matching
    /// the ranking shows.
    /// </summary>
    public GameObject levelLab;
    public GameObject crystalLab;

    public UILabel guildName;
    public UILabel leaderName;


    void Start()
    {

    }

    public override void InitModel(object curargs)
    {
        // curargs must be an object[] holding {bool isShowSelf, GuildRankVo}; any other shape
        // throws InvalidCastException here.
        object[] parms = (object[])curargs;
        isShowSelf = (bool)parms[0];
        model = (GuildRankVo)parms[1];
        InitView();
    }

    #region 初始化界面
    public void InitView()
    {
        // Hidden first so a reused row does not keep a crown from earlier data; the branches below
        // turn it back on only for top places.
        crown.gameObject.SetActive(false);


        if (isShowSelf)
        {
            // union_id 0 means the player is in no guild.
            if (GameMain.Instance.dataPool.roleInfo.union_id == 0)
            {//显示自己.如果自己没有公会，直接显示为无公会。
                selfRank.text = string.Empty;
                crown.gameObject.SetActive(false);
                // The guild name label carries the no-guild text 2185, while the emblem and frame
                // are hidden and the "wenhao" placeholder is shown instead.
                guildName.text = GameTools.GetErrCodeText(2185);
                leaderName.text = string.Empty;
                switch (model.type)
                {
                    case RankType.Guild_level:
                        crystalLab.SetActive(false);
                        levelLab.SetActive(true);
                        break;
                    case RankType.Guild_Crystal:
                        crystalLab.SetActive(true);
                        levelLab.SetActive(false);
                        break;
                }
                desc1.text = string.Empty;

                guildIcon.gameObject.SetActive(false);
                guildKuang.gameObject.SetActive(false);

                transform.Find("RoleheadK/wenhao").gameObject.SetActive(true);
                // Returning here skips the emblem and name section below, which reads model.unit.
                return;
            }
            else
            {
                // Example: rankNum 7 shows "7"; rankNum -1 shows error text 2184.
                selfRank.text = (model.rankNum != -1) ? model.rankNum + "" : GameTools.GetErrCodeText(2184);
                if (model.rankNum <= 3 && model.rankNum > 0)
                {
                    crown.gameObject.SetActive(true);
                    // Only the child matching the place stays active: jin for 1, yin for 2, tong
                    // for 3.
                    switch (model.rankNum)
                    {
                        case 1:
                            crown.spriteName = AppConst.first;
                            crown.transform.Find("jin").gameObject.SetActive(true);
                            crown.transform.Find("yin").gameObject.SetActive(false);
                            crown.transform.Find("tong").gameObject.SetActive(false);
                            break;
                        case 2:
                            crown.spriteName = AppConst.second;
                            crown.transform.Find("jin").gameObject.SetActive(false);
                            crown.transform.Find("yin").gameObject.SetActive(true);
                            crown.transform.Find("tong").gameObject.SetActive(false);
                            break;
                        case 3:
                            crown.spriteName = AppConst.third;
                            crown.transform.Find("jin").gameObject.SetActive(false);
                            crown.transform.Find("yin").gameObject.SetActive(false);
                            crown.transform.Find("tong").gameObject.SetActive(true);
                            break;
                    }
                }
            }
        }


        else
        {
            // Splits the place into tens and ones digits: rankNum 27 gives shi 2 and ge 7; rankNum
            // 5 gives shi 0 and ge 5.
            int shi = model.rankNum / 10;
            int ge = model.rankNum - shi * 10;
            // Places of 3 or less use a sprite named from the place plus "st", e.g. "2st" for
            // place 2, together with the matching crown.
            if (model.rankNum <= 3)
            {
                crown.gameObject.SetActive(true);
                selectMgr.SetStar(0);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = model.rankNum + "st";
                switch (model.rankNum)
                {
                    case 1:
                        crown.spriteName = AppConst.first;
                        crown.transform.Find("jin").gameObject.SetActive(true);
                        crown.transform.Find("yin").gameObject.SetActive(false);
                        crown.transform.Find("tong").gameObject.SetActive(false);
                        break;
                    case 2:
                        crown.spriteName = AppConst.second;
                        crown.transform.Find("jin").gameObject.SetActive(false);
                        crown.transform.Find("yin").gameObject.SetActive(true);
                        crown.transform.Find("tong").gameObject.SetActive(false);
                        break;
                    case 3:
                        crown.spriteName = AppConst.third;
                        crown.transform.Find("jin").gameObject.SetActive(false);
                        crown.transform.Find("yin").gameObject.SetActive(false);
                        crown.transform.Find("tong").gameObject.SetActive(true);
                        break;
                }
            }
            else if (model.rankNum / 10 == 0)
            {
                selectMgr.SetStar(1);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = ge.ToString();
            }
            else
            {
                // Two digits: place 27 puts sprite "2" on curStar and "7" on its child "ge".
                selectMgr.SetStar(2);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = shi.ToString();
                selectMgr.curStar.transform.Find("ge").GetComponent<UISprite>().spriteName = ge.ToString();
            }
        }


        //头像
        CfgUnionEmblemVo configAvatar = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetStaticDataVo(model.unit.icon);
        // The emblem config is looked up by the guild's icon id and the frame config by the
        // guild's level, so the frame follows the level.
        GameTools.ShowGuildEmblemIcon(guildIcon, configAvatar.icon.ToString());
        CfgUnionLevelFrameVo configKuang = GameMain.Instance.staticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(model.unit.level);
        GameTools.ShowGuildEmblemIcon(guildKuang, configKuang.icon);
        // Only the two guild ranking types set desc1; for any other type the caption objects and
        // desc1 keep whatever state they had.
        switch (model.type)
        {
            case RankType.Guild_level:
                crystalLab.SetActive(false);
                levelLab.SetActive(true);
                desc1.text = model.unit.level + "";
                break;
            case RankType.Guild_Crystal:
                crystalLab.SetActive(true);
                levelLab.SetActive(false);
                desc1.text = model.unit.num.ToString();
                break;
        }
        
       
        //名字
        guildName.text = model.unit.union_name;
        leaderName.text = model.unit.leader_name;
    }
    #endregion

}
