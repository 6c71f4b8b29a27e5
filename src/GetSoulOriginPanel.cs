/*
 * Shows the configuration of one soul, chosen by soulId: its portrait, name, type, a swipeable row
 * of skills and a swipeable row of sources for its fragment item. Start wires the buttons first.
 * InitData then finds the hero config and, through its frag_id, the item config, and InitView
 * draws everything from those two records. Both grids are filled by coroutines whose per-item
 * callbacks name each item by its spawn index. The arrow buttons later parse the centered item's
 * name back into that index to decide which arrows to show.
 */
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using DG.Tweening;
/// <summary>
/// <para>文件名：GetSoulOriginPanel.cs</para> 
/// <para>文件描述：获得魂灵展示界面</para> 
/// <para>创建时间：2016-07-20</para> 
/// </summary>
/// <remarks>版本：V1.0</remarks> 
public class GetSoulOriginPanel : MonoBehaviour {
    #region fields
    /// <summary>
    /// Hero config id read once in Start; it must be set before Start runs, because nothing here
    /// rebuilds the view if it changes later.
    /// </summary>
    public int soulId;

    public GameObject btnClose;
    public GameObject soulLiHui;
    public starManager starManager;
    public UILabel labSoulName;
    public UILabel labSoulType;
    public GameObject     btnSkillLeft;
    public GameObject btnSkillRight;

    public GameObject     btnOriginLeft;
    public GameObject     btnOriginRight;

    public UIGrid gridSkill;
    public UIGrid gridOrigin;

    private ConfigHeroVo heroVo;
    private ConfigItemVo itemVo;    
    #endregion
    #region initialize
    // Use this for initialization
    void Start()
    {
        AddBtnEvent();
        InitData();
        InitView();
    }
     
    private void InitData()
    {
        // A missing hero config leaves both heroVo and itemVo null, and the label and grid steps
        // then skip their parts.
        heroVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(soulId);
        if (heroVo == null)
            return;
        itemVo = Singleton<StaticDataPool>.Instance.configItemPool.GetConfigItemVo(heroVo.frag_id);
    }

    private void InitView()
    {
        Singleton<UILiHuiManager>.Instance.SpawnJiNiangLiHui(soulLiHui, soulId, UI_LiHui_Source.BookSoul, false);

        //修改排序 需求 立绘显示在动画前
        Transform liHui = soulLiHui.transform.Find("LiHui");
        // Sets sorting order 1 on each mesh renderer found directly under the spawned LiHui child.
        // Children without one are passed over, and nothing happens if there is no LiHui child.
        if (liHui)
        {
            for (int i = 0; i < liHui.childCount; i++)
            {
                Transform tfChild = liHui.GetChild(i);
                if (tfChild == null)
                    continue;
                MeshRenderer mr = tfChild.GetComponent<MeshRenderer>();
                if (mr == null)
                    continue;
                mr.sortingOrder = 1;
            }
        }
        InitLabel();
        InitGridSkill();
        InitGridOrigin();
    }

    private void InitLabel()
    {
        if (heroVo == null || itemVo == null)
            return;
        labSoulName.text = heroVo.name;
        // The type text comes from a text id offset from 3095 by the hero's type value, so type 2
        // reads entry 3097.
        labSoulType.text = GameTools.GetErrCodeText(3095 + heroVo.type);  
    }

    private void InitGridSkill()
    {
        // Like the other setup steps, this skips when heroVo is missing; an empty skill_ids also
        // skips, so int.Parse never sees an empty entry.
        if (heroVo == null || string.IsNullOrEmpty(heroVo.skill_ids))
            return;
        // skill_ids is a comma-separated id list, so "101,102" gives two items, each carrying one
        // int; a non-numeric entry makes int.Parse throw.
        List<string> skillIds = heroVo.skill_ids.Split(',').ToList();
        ArrayList array = new ArrayList();
        for (int i = 0; i < skillIds.Count; i++)
        {
            array.Add(new object[]{int.Parse(skillIds[i])});
        }

        string prePath = UI.JiNengSoulOriginItem;
        int indexItem = 0;

        // The coroutine is started on GameMain's instance, so it is tied to that object rather
        // than to this panel. The per-item callback captures indexItem and names items 0, 1, 2 in
        // spawn order, and the finishing callback recenters the grid and sets the arrows from
        // those names.
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(gridSkill, array, prePath, 1f, (dragItemPanel) =>
        {
            JiNengSoulOriginItem skillOriginItem = dragItemPanel as JiNengSoulOriginItem;
            skillOriginItem.transform.name = indexItem.ToString();
            indexItem++;
        }, () =>
        {
            gridSkill.GetComponent<UICenterOnChild>().Recenter();
            ShowOrHideBtnSkillLeftOrRight();
        }, true));
    }

    private void InitGridOrigin()
    {
        if (itemVo == null)
            return;        
        bool isShowOrigin = !string.IsNullOrEmpty(itemVo.origin) ? true : false;        
        // Passes 0 to selectManager when the item has origins and 1 when its origin string is
        // empty.
        gameObject.GetComponent<selectManager>().SetStar(isShowOrigin ? 0 : 1);
        //显示来源
        if (isShowOrigin)
        {
            ArrayList array = new ArrayList();
            string[] strs = itemVo.origin.Split(",".ToCharArray()).ToArray();
            foreach (string str in strs)
            {
                array.Add(new object[] { int.Parse(str) });
            }

            int indexItem = 0;
            string prePath = UI.DragItem.prePath + "/" + UI.DragItem.originItem;


            GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(gridOrigin, array, prePath, 1f, (dragItemPanel) =>
            {
                OriginItem originItems = dragItemPanel as OriginItem;
                // Each origin item receives the fragment item's id before it is named by its
                // index.
                originItems.SetItemID(itemVo.id);
                originItems.transform.name = indexItem.ToString();
                indexItem++;
            }, () =>
            {
                gridOrigin.GetComponent<UICenterOnChild>().Recenter();
                ShowOrHideBtnOriginLeftOrRight();
            }, true));
        }
    }
    #endregion
    #region event
    private void AddBtnEvent()
    {
        // Every button feeds into BtnOnClick, which tells them apart by GameObject name.
        UIEventListener.Get(btnClose).onClick     += BtnOnClick;
        UIEventListener.Get(btnSkillLeft).onClick += BtnOnClick;
        UIEventListener.Get(btnSkillRight).onClick += BtnOnClick;
        UIEventListener.Get(btnOriginLeft).onClick += BtnOnClick;
        UIEventListener.Get(btnOriginRight).onClick += BtnOnClick;
    }

    private void BtnOnClick(GameObject go)
    {
        UICenterOnChild gridSkillCenter = gridSkill.GetComponent<UICenterOnChild>();
        UICenterOnChild gridOriginCenter = gridOrigin.GetComponent<UICenterOnChild>();
        // Case strings must match the scene object names; a click from any other name does
        // nothing. Each arrow shifts its own grid's centered child by one, then re-evaluates that
        // grid's arrows.
        switch (go.name)
        {
            case "guanbiB":
                GameTools.ClosePanelID(PANEL_ID.GetSoulOriginPanel); 
                break;
            case "btn_left_origin":
                gridOriginCenter.SwitchOffset(-1, 0);
                ShowOrHideBtnOriginLeftOrRight();
                break;
            case "btn_right_origin":
                gridOriginCenter.SwitchOffset(1, 0);
                ShowOrHideBtnOriginLeftOrRight();
                break;
            case "btn_left_skill":
                gridSkillCenter.SwitchOffset(-1, 0);
                ShowOrHideBtnSkillLeftOrRight();
                break;
            case "btn_right_skill":
                gridSkillCenter.SwitchOffset(1, 0);
                ShowOrHideBtnSkillLeftOrRight();
                break;
            default:
                break;
        }
        
    }
    #endregion

    private void ShowOrHideBtnSkillLeftOrRight()
    {
        UICenterOnChild gridSkillCenter = gridSkill.GetComponent<UICenterOnChild>();
        // Relies on the centered item's name being its index, as set in the spawn callback. With
        // three items, index 0 shows only the right arrow, index 1 shows both and index 2 shows
        // only the left.
        int index = int.Parse(gridSkillCenter.mCenteredObject.name);
        btnSkillLeft.gameObject.SetActive(index>0 && index< gridSkillCenter.transform.childCount);
        btnSkillRight.gameObject.SetActive(index < gridSkillCenter.transform.childCount - 1 && index >= 0);

    }

    private void ShowOrHideBtnOriginLeftOrRight()
    {
        UICenterOnChild gridOriginCenter = gridOrigin.GetComponent<UICenterOnChild>();
        // Applies the same rule as the skill arrows to the origin grid.
        int index = int.Parse(gridOriginCenter.mCenteredObject.name);
        btnOriginLeft.gameObject.SetActive(index > 0 && index < gridOriginCenter.transform.childCount);
        btnOriginRight.gameObject.SetActive(index < gridOriginCenter.transform.childCount - 1 && index >= 0);

    }

    
}
