/*
 * Fills one row of a player ranking list from a rankVo. InitModel unpacks the row arguments and
 * calls InitView. InitView renders the place (a label on the self row, otherwise a crown for 1 to
 * 3 or one or two digit sprites), then the avatar, head frame, level, a value specific to the
 * ranking, and the name. Start hooks the watch button to BoolDelegate, which hands this row's data
 * to the scene's RankTipPanel for arena, soul-star and battle-tower rankings.
 */
using UnityEngine;
using JNDebugger;


#region 用来显示一个人物排名数据的结构体
/// <summary>
/// Data for one player row: the ranking type and the server's entry, whose rankNo is the place and
/// whose num is a title id for arena rankings or a shown value otherwise.
/// </summary>
public class rankVo
{
    public RankType type;
    public com.torlebex.xxjn.proto.TopnUnit unit;
}
#endregion

public class RankBar : DragItemPanel
{
    public bool isShowSelf;
    public rankVo model;

    public UILabel selfRank;

    public selectManager selectMgr;

    public UI2DSprite titleIcon;

    public GameObject watchBtn;

    public UI2DSprite avator;
    public UI2DSprite headFrame;
    public UISprite crown;
    public UILabel level;
    public UILabel desc1;
    /// <summary>
    /// Caption objects for the value column; InitView deactivates all but the one matching the
    /// ranking type.
    /// </summary>
    public GameObject[] descTypeName;

    public UILabel roleName;
    void Start()
    {
        UIEventListener.Get(watchBtn).onClick += BoolDelegate;
    }
    public void BoolDelegate(GameObject go)
    {
        // Only these four ranking types open the detail tip; for other types the click does
        // nothing.
        if (model.type == RankType.Arena_Daily || model.type == RankType.Arena_RealTime || model.type == RankType.Role_SoulStars || model.type == RankType.Role_BattleTower)
        {

            Debugger.Log(go.name + " 显示自己具体信息");
            // The tip panel is taken from the current scene's panel table, so it must already be
            // registered there; it receives the ranking type and the raw entry before Show.
            RankTipPanel rankTipPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankTipPanel] as RankTipPanel;
            rankTipPanel.type = model.type;
            rankTipPanel.model = model.unit;
            rankTipPanel.Show();

        }
    }
    public override void InitModel(object curargs)
    {
        // curargs must be an object[] holding {bool isShowSelf, rankVo}; any other shape throws
        // InvalidCastException.
        object[] parms = (object[])curargs;
        isShowSelf = (bool)parms[0];
        model = (rankVo)parms[1];
        InitView();
    }

    #region 初始化界面
    public void InitView()
    {
        crown.gameObject.SetActive(false);
        if (isShowSelf)
        {
            // On the self row, -1 means unranked and shows text 8117; places 1 to 3 also get the
            // crown.
            selfRank.text = (model.unit.rankNo != -1) ? model.unit.rankNo + "" : GameTools.GetErrCodeText(8117);
            if (model.unit.rankNo <= 3 && model.unit.rankNo > 0)
            {
                crown.gameObject.SetActive(true);
                switch (model.unit.rankNo)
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
        else
        {
            // Tens and ones digits of the place: 42 gives shi 4 and ge 2, shown as sprites "4" and
            // "2" in style 2; 8 gives style 1 with sprite "8"; places up to 3 use a sprite such as
            // "1st" and the crown.
            int shi = model.unit.rankNo / 10;
            int ge = model.unit.rankNo - shi * 10;
            if (model.unit.rankNo <= 3)
            {
                crown.gameObject.SetActive(true);
                selectMgr.SetStar(0);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = model.unit.rankNo + "st";
                // Only the crown child matching the place stays active: jin for 1, yin for 2, tong
                // for 3.
                switch (model.unit.rankNo)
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
            else if (model.unit.rankNo / 10 == 0)
            {
                selectMgr.SetStar(1);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = ge + "";
            }
            else
            {
                selectMgr.SetStar(2);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = shi + "";
                selectMgr.curStar.transform.Find("ge").GetComponent<UISprite>().spriteName = ge + "";
            }
        }

        //头像
        GameTools.ShowSoulQIcon(avator, model.unit.avatarId);
        // avatarId and headframe are passed straight to the shared icon helpers.
        GameTools.ShowHeadFrame(headFrame, model.unit.headframe);
        level.text = model.unit.level + "";
        // Each type keeps one caption: index 1 for both arena rankings, 0 for the battle tower, 2
        // for soul stars. The loops only deactivate, so no caption is turned back on here.
        switch (model.type)
        {
            case RankType.Arena_Daily:
                for (int i = 0; i < descTypeName.Length; i++)
                {
                    if (i != 1)
                    {
                        descTypeName[i].gameObject.SetActive(false);
                    }
                }
                // For arena rankings, num is a title id: desc1 shows the name of the title config
                // whose id equals num, and the title icon is shown for the same id.
                CfgArenaTitleVo configTitle = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == model.unit.num);
                desc1.text = string.Empty + configTitle.name;
                titleIcon.gameObject.SetActive(true);
                GameTools.ShowTitleIcon(titleIcon, model.unit.num);
                break;
            case RankType.Role_BattleTower:
                // For the battle tower, num is shown as a plain number.
                desc1.text = string.Empty + model.unit.num;
                for (int i = 0; i < descTypeName.Length; i++)
                {
                    if (i != 0)
                    {
                        descTypeName[i].gameObject.SetActive(false);
                    }
                }
                break;
            case RankType.Arena_RealTime:
                for (int i = 0; i < descTypeName.Length; i++)
                {
                    if (i != 1)
                    {
                        descTypeName[i].gameObject.SetActive(false);
                    }
                }
                CfgArenaTitleVo configTitle1 = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == model.unit.num);
                desc1.text = string.Empty + configTitle1.name;
                titleIcon.gameObject.SetActive(true);
                GameTools.ShowTitleIcon(titleIcon, model.unit.num);
                break;
            case RankType.Role_SoulStars:
                // For soul stars, num is shown as a plain number as well.
                desc1.text = string.Empty + model.unit.num;
                for (int i = 0; i < descTypeName.Length; i++)
                {
                    if (i != 2)
                    {
                        descTypeName[i].gameObject.SetActive(false);
                    }
                }
                break;
        }
        //名字
        roleName.text = model.unit.name;
    }
    #endregion



}
