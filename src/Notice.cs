/*
 * Shows the notices from NoticeData and the text of the selected one. InitWidget looks up the
 * widgets by child path. On each enable, initView spawns one item per notice, and its per-item
 * callback subscribes switchNotice and preselects the item whose id matches the first notice.
 * switchNotice then keeps noticeText, the highlight sprite and curSelectGrid in step. The checkbox
 * writes POP_NOTICE_MARK to PlayerPrefs, and both buttons close the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using UnityEngine;

/// <summary>
/// 公告界面
/// </summary>
public class Notice : PanelUnit
{
    public GameObject backBtn;

    public GameObject sureBtn;

    /// <summary>
    /// 公告内容
    /// </summary>
    public UILabel noticeText;

    /// <summary>
    /// 当前选中的条目
    /// </summary>
    public NoticeItemGrid curSelectGrid;

    /// <summary>
    /// 是否显示
    /// </summary>
    public UIToggle isNoticePop;

    /// <summary>
    /// 初始化所有UI组件
    /// </summary>
    public override void InitWidget()
    {
        // Paths are relative to mRoot; if a child is renamed, Find returns null and the
        // .gameObject access throws.
        backBtn = mRoot.transform.Find("kuang/BtnClose").gameObject;
        sureBtn = mRoot.transform.Find("kuang/BtnSure").gameObject;
        UIEventListener.Get(backBtn).onClick += BtnClick;
        UIEventListener.Get(sureBtn).onClick += BtnClick;
        noticeText = mRoot.transform.Find("kuang/noticeText/Text").GetComponent<UILabel>();
        isNoticePop = mRoot.transform.Find("kuang/Checkbox").GetComponent<UIToggle>();
    }

    public override void OnEnable()
    {
    initView();
    }

    protected override void OnAddListener()
    {
        // Add and Remove take the same method, so the toggle handler can be detached again.
        EventDelegate.Add(isNoticePop.onChange, OnChangeToggle);
    }

    protected override void OnRemoveListener()
    {
        EventDelegate.Remove(isNoticePop.onChange, OnChangeToggle);
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            // Both buttons do the same thing and close this panel by its panelId.
            case "BtnSure":
                GameTools.ClosePanelID(panelId);
                break;
            case "BtnClose":
                GameTools.ClosePanelID(panelId);
                break;
        }
    }

    private void initView()
    {
        ArrayList lists = new ArrayList();
        foreach (var notice in Singleton<NoticeData>.Instance.notices)
        {
            // Each notice is wrapped in a one-element object[] for the spawned item.
            lists.Add(new object[] { notice });
        }
        string tag = UI.DragItem.buttonTagItem;
        GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], lists, tag,1, dragItemPanel =>
        {
            var noticeItem = dragItemPanel as NoticeItemGrid;
            noticeItem.onClickEvent += switchNotice;
            // Only the item for notices[0] is preselected. switchNotice relies on curSelectGrid
            // having been set here before a different item is clicked.
            if (noticeItem.notice_data.id == Singleton<NoticeData>.Instance.notices[0].id)
            {
                noticeText.text = noticeItem.notice_data.text;
                noticeItem.selectSpr.SetActive(true);
                curSelectGrid = noticeItem;
            }
        }));
    }

    private void switchNotice(NoticeItemGrid item)
    {
        noticeText.text = item.notice_data.text;
        // Clicking the already selected item only rewrites the text. Otherwise the scroll view
        // position is reset and the highlight moves from curSelectGrid to the clicked item.
        if (curSelectGrid != item)
        {
            noticeText.transform.parent.GetComponent<UIScrollView>().ResetPosition();
            item.selectSpr.SetActive(true);
            curSelectGrid.selectSpr.SetActive(false);
            curSelectGrid = item;
        }
    }


    private void OnChangeToggle()
    {
        if(isNoticePop.value)
        {
            // Checking stores the current local time as a string under POP_NOTICE_MARK, and
            // unchecking stores an empty string under the same key.
            DateTime dt=DateTime.Now;
            PlayerPrefs.SetString("POP_NOTICE_MARK", dt.ToString());
        }
        else
        {
            PlayerPrefs.SetString("POP_NOTICE_MARK", string.Empty);
        }
    }
}
