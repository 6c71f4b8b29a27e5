/*
 * Shows one event chapter card and raises selectSignal when clicked. The card is enabled only on
 * the weekdays listed in its config, which are compared with the server date.
 */
using UnityEngine;
using System.Linq;
using System;

public class EventChapterItem : DragItemPanel
{

    public CfgEventChapterVo cfgEventChapterVo;


    public bool canOpen;

    public Callback<EventChapterItem> selectSignal;

    public override void InitModel(object curargs)
    {
        object[] paras = curargs as object[];
        cfgEventChapterVo = paras[0] as CfgEventChapterVo;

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
        GameTools.ShowEventChapterBg(transform.GetComponent<UI2DSprite>(), cfgEventChapterVo.id);
        transform.Find("name").GetComponent<UILabel>().text = cfgEventChapterVo.name;
        transform.Find("desc").GetComponent<UILabel>().text = cfgEventChapterVo.desc.Replace(@"\n", "\n");
        transform.Find("limit_condition").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8118, new string[] { cfgEventChapterVo.week_day.ToString() });

        /// 是否已经过期
        canOpen = canOpenVo(cfgEventChapterVo);

        // A closed card is tinted black and its collider is disabled, so it cannot be selected.
        GetComponent<UIWidget>().color = !canOpen ? Color.black : Color.white;
        collider.enabled = canOpen;
    }

    public bool canOpenVo(CfgEventChapterVo curChapter)
    {
        // week_day is a comma list of day numbers, and 7 becomes 0 to match DayOfWeek, where
        // Sunday is 0. For example, "6,7" yields [6, 0], open on Saturday and Sunday. Non-numeric
        // entries make int.Parse throw.
        var XClist = curChapter.week_day.Split(',').Select(t =>
        {
            int day = int.Parse(t);
            if (day == 7) day = 0;
            return day;
        }).ToArray();
        var xc1 = GameTools.GetDateTimeFromServerTime();
        var xc = xc1.DayOfWeek;
        return XClist.Contains((int)xc);
    }
}
