/*
 * Builds the exclusive-exchange list. InitView shows the date range and pairs each exchange entry
 * with its per-role and server-wide counts, matched by entry id. It then hands the resulting
 * ExclusiveExchangeItemInfo objects to NGUITools.SpawnDragItems, and these are the objects
 * ExclusiveExchangePanelItem.InitModel expects. A row records itself in
 * selectExclusiveExchangeItem when its exchange button is pressed, so the panel holds the row that
 * sent the latest request.
 */
using System.Collections;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ExclusiveExchangePanel : MonoBehaviour
{
    public UILabel labStartTime;
    public UIGrid grid;

    public ExclusiveExchangePanelItem selectExclusiveExchangeItem;

    /// <summary>
    /// 设置起始时间
    /// </summary>
    /// <param name="startTime"></param>
    /// <param name="endAt"></param>
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime startDateTime = new MyDateTime(startTime);
        MyDateTime endDateTime = new MyDateTime(endAt);

        // Dates print as Y.M.D-Y.M.D without zero padding, for example month 3 as 3, and are
        // wrapped in an NGUI colour tag.
        string strTime = "[00ff2a]" + startDateTime.time.Year + "." + startDateTime.time.Month + "." +
                         startDateTime.time.Day + "-" + endDateTime.time.Year + "." + endDateTime.time.Month + "." +
                         endDateTime.time.Day + "[-]";
        labStartTime.text = strTime;
    }

    public void InitView(GetExclusiveExchangeResponse res)
    {
        SetStartTime(res.start, res.end);
        ArrayList items_1 = new ArrayList();
        foreach (ExclusiveExchangeItem item in res.entries)
        {
            var curItem = new ExclusiveExchangeItemInfo();
            curItem.item = item;
            curItem.exclusiveExchangePanel = this;
            bool isfind = false;
            // If several role counts share an entry id, the last one wins. When none matches, a
            // zero count is created so every row gets a count object.
            foreach (var roleNum in res.role_nums)
            {
                if (roleNum.entry_id == item.id)
                {
                    isfind = true;
                    curItem.roleNum = roleNum;
                }
            }
            if (!isfind)
            {
                RoleNum role = new RoleNum();
                role.entry_id = item.id;
                role.num = 0;
                curItem.roleNum = role;
            }
            bool isfind2 = false;
            // Server-wide counts follow the same rule: the last match wins, and a zero count is
            // used when none is sent.
            foreach (var multiNum in res.server_nums)
            {
                if (multiNum.entry_id == item.id)
                {
                    isfind2 = true;
                    curItem.multiNum = multiNum;
                }
            }
            if (!isfind2)
            {
                MultiNum multi = new MultiNum();
                multi.entry_id = item.id;
                multi.num = 0;
                curItem.multiNum = multi;
            }
            items_1.Add(curItem);

        }
        string ITEM_TEMPLATE = UI.DragItem.actExclusiveExchangeItem;
        // The coroutine runs on GameMain rather than on this component, so deactivating this panel
        // does not stop the spawning.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(grid, items_1, ITEM_TEMPLATE, 1.0f, null, null));
    }
}


//向ExclusiveExchange传入的Model
public class ExclusiveExchangeItemInfo
{
    /// <summary>
    /// InitView always sets roleNum and multiNum, using zero counts when the response has none for
    /// the entry.
    /// </summary>
    public ExclusiveExchangeItem item;
    public RoleNum roleNum;
    public MultiNum multiNum;
    public ExclusiveExchangePanel exclusiveExchangePanel;
}
