/*
 * Lists craftable equipment for the crafting screen, filtered by a power-class tab and a sub-tab
 * whose current values live in ShipModel. Tab clicks update the sub-tab buttons and hand the
 * choice to ShipCtrl. InitView runs on ShipModel's type, sub-tab and craft-final signals. It
 * groups the matching config entries by class into ShipEquipClass rows, picks the first entry as
 * the selected equipment and refreshes the red dots. The table stays hidden until a spawned row
 * calls RefreshTable, and tab clicks reset the scroll view to the position and clip offset cached
 * in Start.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;


//装置的 列表

public class ship_zhizao_equip_2dArrayView : MonoBehaviour
{
    /// <summary>
    /// Power-class tab buttons. Each GameObject name must be a ShipEquipType member name, because
    /// OnBtnClick parses it with Enum.Parse.
    /// </summary>
    public List<GameObject> btn;

    [Header("按顺序添加 小到大")]
    public List<GameObject> btnTwoTitle;

    public selectManager _selectManager;
    public selectManager selectManagerTwoTitle;

    //红点
    [Header("按顺序添加 小到大")]
    public List<GameObject> rubyTitle;
    [Header("按顺序添加 小到大")]
    public List<GameObject> rubyTwoTitle;

    public int rowNum
    {
        get { return 6; }
    }

    public UITable table;
    void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal, InitView);
        Messenger.AddListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal, InitView);
        Messenger.AddListener(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal, InitView);

    }


    /// <summary>
    /// The scroll view holding the table. Its position and clip offset at Start are cached so tab
    /// clicks can put it back.
    /// </summary>
    private GameObject ViewPan;
    public Vector3 VeiwPos;
    public Vector2 VeiwOffes;
    void Start()
    {
        btn.ForEach(t => UIEventListener.Get(t).onClick += OnBtnClick);
        btnTwoTitle.ForEach(t => UIEventListener.Get(t).onClick += OnBtnClickTwoTitle);
        shipEquipType = ShipModel.Instance.curZhiZaoShowEquipType;
        SetShipEquipTwoTitleType(ShipModel.Instance.curZhiZaoShowEquipType);
        InitView();
        // ViewPan is only set here, after InitView, so the click handlers that restore it depend
        // on Start having run.
        ViewPan = table.gameObject.transform.parent.gameObject;
        VeiwPos = ViewPan.transform.position;
        VeiwOffes = ViewPan.GetComponent<UIPanel>().clipOffset;
    }
    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal, InitView);
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal, InitView);
        Messenger.RemoveListener(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal, InitView);

    }
    private void OnBtnClickTwoTitle(GameObject go)
    {

        // Starts from ShipModel's current sub-tab, so a name not matched below, such as "2ndTab0",
        // passes that value on unchanged.
        shipEquipTwoTitleType = ShipModel.Instance.curZhiZaoShowEquipTwoTitleType;
        
        var sid = go.name;
        switch (sid)
        {
            case "2ndTab1":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab1;
                break;
            case "2ndTab2":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab2;
                break;
            case "2ndTab3":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab3;
                break;
            case "2ndTab4":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab4;
                break;
            case "2ndTab5":
                shipEquipTwoTitleType = ShipEquipTwoTitleType.ShipEquipTwoTab5;
                break;
        }

       
        ShipCtrl.Instance.ChangeSubShowEquipTwoTitleType(shipEquipTwoTitleType);
        // Puts the scroll panel back to the position and clip offset cached in Start, so the new
        // list is not left scrolled.
        ViewPan.transform.position = VeiwPos;
        ViewPan.GetComponent<UIPanel>().clipOffset = VeiwOffes;
    }

    public void OnBtnClick(GameObject btn)
    {
        // Throws if the name matches no ShipEquipType member.
        shipEquipType = (ShipEquipType)Enum.Parse(typeof(ShipEquipType), btn.name);
        // The sub-tab buttons are set before ShipCtrl is told, so ShipModel's sub-tab already
        // holds the first type of the new class.
        SetShipEquipTwoTitleType(shipEquipType);
        ShipCtrl.Instance.ChangeSubShowEquipType(shipEquipType);
        ViewPan.transform.position = VeiwPos;
        ViewPan.GetComponent<UIPanel>().clipOffset = VeiwOffes;

    }

    private void SetShipEquipTwoTitleType(ShipEquipType shipEquipType)
    {
        btnTwoTitle.ForEach(t => t.SetActive(false));
        SetTwoTitleBtnState(shipEquipType);
        UIGrid two_title_grid = selectManagerTwoTitle.GetComponent<UIGrid>();
        two_title_grid.repositionNow = true;

    }
    private void SetTwoTitleBtnState(ShipEquipType shipEquipType)
    {
        // Distinct types among the config entries of this power class, sorted ascending. For
        // example, types 3, 1, 3, 2 give [1, 2, 3], which shows buttons 0, 1 and 2 and makes type
        // 1 the current sub-tab in ShipModel. If the class has no entries, no button shows and the
        // model is left unchanged.
        CfgShipEquipVo[] vo = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.Where(t => t.use_type == (int)(shipEquipType)).ToArray();
        List<int> classtypeids = new List<int>();
        for (int i = 0; i < vo.Length; i++)
        {
            if (!classtypeids.Contains(vo[i].type))
            {
                classtypeids.Add(vo[i].type);
            }
        }
        if (classtypeids.Count <= 0)
        {
            return;
        }
        classtypeids.Sort(CompareTitle);
        for (int i = 0; i < classtypeids.Count; i++)
        {
            btnTwoTitle[classtypeids[i] - 1].SetActive(true);
        }
        ShipModel.Instance._curZhiZaoShowEquipTwoTitleType = (ShipEquipTwoTitleType)classtypeids[0];
    }

    private int CompareTitle(int tL, int tR)
    {
        if (tL > tR) { return +1; }
        else if (tL == tR) { return 0; }
        else { return -1; }
    }
    private void InitView()
    {

        // The selectManagers are zero-based, hence the minus one from the model values. This
        // matches the index rule in SetTwoTitleBtnState.
        _selectManager.SetStar((int)ShipModel.Instance.curZhiZaoShowEquipType - 1);
        selectManagerTwoTitle.SetStar((int)ShipModel.Instance.curZhiZaoShowEquipTwoTitleType - 1);
        // Kept hidden until a spawned row's completion callback calls RefreshTable.
        table.gameObject.SetActive(false);
        CfgShipEquipVo[] vo = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.
          Where(t => t.use_type == (int)(ShipModel.Instance.curZhiZaoShowEquipType)
              && t.type == (int)ShipModel.Instance.curZhiZaoShowEquipTwoTitleType).ToArray();
        List<CfgShipEquipVo> vo_list = vo.ToList();
        vo_list.Sort(GameTools.ShipEquipHeChengSortOrder);
        List<int> classids = new List<int>();
        Dictionary<int, List<CfgShipEquipVo>> vo_dic = new Dictionary<int, List<CfgShipEquipVo>>();
        // Groups entries by classid, keeping classids in first-seen order of the sorted list. For
        // example, classids A, B, A give rows A then B, with row A holding two entries.
        for (int i = 0; i < vo_list.Count; i++)
        {
            CfgShipEquipVo cvo = vo_list[i];
          
            if (vo_dic.ContainsKey(cvo.classid))
            {
                vo_dic[cvo.classid].Add(cvo);
            }
            else {
                List<CfgShipEquipVo> lsvo = new List<CfgShipEquipVo>();
                lsvo.Add(cvo);
                vo_dic.Add(cvo.classid, lsvo);
                classids.Add(cvo.classid);
            }
        }
        ArrayList _dragItemInfoList = new ArrayList();
        for (int i = 0; i < classids.Count; i++)
        {
            // Within a row, entries are ordered by classsecondaryid and then by quality, both
            // ascending.
            vo_dic[classids[i]].Sort(SortClassTypeQuality);
            _dragItemInfoList.Add(new ShipEquipClassInfo
            {
                shipEquipClassId = classids[i],
                listCfgShipEquipVoByClassId = vo_dic[classids[i]],
                parent = this,
            });
        }
        // The first entry of the first row becomes the selected equipment. With no matches, the
        // previous selection stays.
        if (vo_list.Count > 0)
        {
            ShipModel.Instance.curZhiZaoSelectShipEquipId = vo_dic[classids[0]][0].id;
        }
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(table, _dragItemInfoList,
                      UI.ShipEquipClassDragItem, 1.0f, null, null));
        ShowRuby();
    }
    private int SortClassTypeQuality(CfgShipEquipVo cl, CfgShipEquipVo cr)
    {
        if (cl.classsecondaryid > cr.classsecondaryid) { return +1; }
        else if (cl.classsecondaryid == cr.classsecondaryid)
        {
            if (cl.quality > cr.quality) { return 1; }
            else if (cl.quality == cr.quality) { return 0; }
            else { return -1; }
        }
        return -1;

    }
    public void RefreshTable()
    {
        // Lays the table out now, flags another pass and shows it. Each spawned row calls this
        // when its items finish spawning.
        table.Reposition();
        table.repositionNow = true;
        table.gameObject.SetActive(true);
    }

    /// <summary>
    /// The sub-tab and power class chosen through this view's own clicks. shipEquipTwoTitleType is
    /// passed on to ShipCtrl, and shipEquipType decides which class ShowTwoTitleRuby checks.
    /// </summary>
    ShipEquipTwoTitleType shipEquipTwoTitleType;
    ShipEquipType shipEquipType;

    public void ShowRuby()
    {

        ShowTitleRuby();
        ShowTwoTitleRuby();
    }
    private void ShowTitleRuby()
    {
        rubyTitle[0].SetActive(ShowOneTitleRuby(ShipEquipType.lowerPower));
        rubyTitle[1].SetActive(ShowOneTitleRuby(ShipEquipType.middlePower));
        rubyTitle[2].SetActive(ShowOneTitleRuby(ShipEquipType.highPower));   
    }
    bool ShowOneTitleRuby(ShipEquipType shipEquipType)
    {

        // While MainScene_zhidaoPanel is visible, the class already displayed gets no dot.
        if (SceneMgr.Instance.current.panels[PANEL_ID.MainScene_zhidaoPanel].isVisable)
        {
            if (ShipModel.Instance.curZhiZaoShowEquipType == shipEquipType)
            {
                return false;
            }
        }
        // Becomes true as soon as any of sub-tabs 1 to 5 in this class has something craftable;
        // the remaining checks are skipped.
        bool showRuby = IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab1) ||
          IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab2)
        || IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab3)
        || IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab4)
        || IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab5);
        return showRuby;
    }
    public void ShowTwoTitleRuby()
    {
        // Checked against this view's shipEquipType field rather than ShipModel's current class.
        rubyTwoTitle[0].SetActive(IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab1));
        rubyTwoTitle[1].SetActive(IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab2));
        rubyTwoTitle[2].SetActive(IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab3));
        rubyTwoTitle[3].SetActive(IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab4));
        rubyTwoTitle[4].SetActive(IsShowRubyByShipEquipTwoTitle(shipEquipType, ShipEquipTwoTitleType.ShipEquipTwoTab5));
    }
    public bool IsShowRubyByShipEquipTwoTitle(ShipEquipType shipEquipType, ShipEquipTwoTitleType twoTitleType)
    {
        // While MainScene_zhidaoPanel is visible, the class and sub-tab pair currently displayed
        // gets no dot.
        if (SceneMgr.Instance.current.panels[PANEL_ID.MainScene_zhidaoPanel].isVisable)
        {
            if (ShipModel.Instance.curZhiZaoShowEquipTwoTitleType == twoTitleType
                && ShipModel.Instance.curZhiZaoShowEquipType == shipEquipType)
            {
                return false;
            }
        }
        CfgShipEquipVo[] vo = Singleton<StaticDataPool>.Instance.configShipEquipPool._datapool.Values.
       Where(t => t.use_type == (int)(shipEquipType)
           && t.type == (int)twoTitleType).ToArray();
        // Returns true at the first config entry that ShipModel.CanHeCheng accepts. No match, or
        // no entries, gives false.
        foreach (CfgShipEquipVo cvo in vo)
        {
            if (ShipModel.Instance.CanHeCheng(cvo.id))
            {
                return true;
            }
        }
        return false;
    }

}
