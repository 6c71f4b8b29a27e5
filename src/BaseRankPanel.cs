/*
 * Requests a leaderboard of one kind from the server and shows it when the reply comes back. Each
 * subclass picks the kind through `type`. On enable, the panel sends a top-N request. `OnRank`
 * then handles the `RESPONSE_RANKLIST` reply: the player's own entry goes to the top bar, the
 * other entries are spawned into the grid, and the refresh-time label on the parent `RankPanel` is
 * updated.
 */
using System.Collections;
using com.torlebex.xxjn.proto;
using Core;

public abstract class BaseRankPanel : PanelUnit
{
    /// <summary>
    /// Sent to the server as the request's type, and stamped on every row built from the reply.
    /// </summary>
    public abstract RankType type { get; }
    public override void InitWidget()
    {
        foreach (var btn in basePanel.btns)
        {
            UIEventListener.Get(btn).onClick += this.BtnClick;
        }
    }
    public override void OnEnable()
    {
        GetPanelInfo((int)this.type);
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_RANKLIST, new CallBackFunctionWithObject(OnRank));
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_RANKLIST, new CallBackFunctionWithObject(OnRank));
    }

    public void GetPanelInfo(int type)
    {
        GetTopnPacket pack = new GetTopnPacket();
        // The enum's integer value is sent as its decimal string.
        pack.data.type = type + "";
        GameMain.Instance.Send(pack);
    }

    void BtnClick(object obj)
    {

    }
    void OnRank(object obj)
    {
        GetTopnResponse topNres = NetworkManager.Instance.Parse<GetTopnResponse>(obj);
        // Expects at least one unit in the reply: the first one fills the top bar, and it is
        // removed so that only the remaining entries go into the grid.
        TopnUnit m = topNres.unit[0];
        topNres.unit.RemoveAt(0);
        RankBar rankBar = basePanel.view[0].GetComponent<RankBar>();
        rankBar.InitModel(new object[] { true, new rankVo { type = type, unit = m } });
        var ranks = topNres.unit;
        ArrayList rankList = new ArrayList();
        for (int i = 0; i < ranks.Count; i++)
        {
            rankList.Add(new object[] { false, new rankVo { type = type, unit = ranks[i] } });
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.rankItem;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], rankList, path, 1f, null, null));
        // The real-time arena list never shows a refresh time. Other kinds show one only when the
        // server sends a positive `next_refresh_time`.
        if (type == RankType.Arena_RealTime)
        {
            var rank = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
            rank.refreshTime.gameObject.SetActive(false);
        }
        else if (topNres.next_refresh_time > 0)
        {
            System.DateTime time = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            // The seconds are added to the Unix epoch converted to local time, and the result is
            // shown as HH:mm inside message text 8126.
            System.DateTime time1 = time.ToLocalTime().AddSeconds(topNres.next_refresh_time);
            var rank = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
            rank.refreshTime.text = GameTools.GetErrCodeText(8126, time1.ToString("HH:mm"));
            rank.refreshTime.gameObject.SetActive(true);

        }
        else
        {
            var rank = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankPanel] as RankPanel;
            rank.refreshTime.gameObject.SetActive(false);
        }
    }



}
