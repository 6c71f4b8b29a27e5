/*
 * Shows the seven-day carnival for a newly created role. It builds one tab per carnival config
 * entry from a template, and each tab stays locked until the role is old enough. Start first
 * closes all panels and stops when the role is past day 7. Otherwise it builds the tabs, opens the
 * one shared child panel, unlocks tabs by day count, selects tab 1 and refreshes the red dots.
 * Every tab uses the same child panel, and changeIndex only passes it the chosen id. The close
 * button and the CLOSEPANEL event both close the child and then this host.
 */
using UnityEngine;
using System;
using JNDebugger;

public class CarnivalActivityPanel : MonoBehaviour
{
    public SelectGroup     group;
    public UIGrid          grid;
    public GameObject      item_template;
    public GameObject      btnClose;

    [Header("使用的item就是上面的这个item_template, 添加按钮")]
    [Header("下面的数组是程序中动态添加的")]
    public SelectBtn[] btns;
    /// <summary>
    /// ruby and locks, like btns, are replaced in addCarnivalBtns by arrays sized to the generated
    /// tabs.
    /// </summary>
    public GameObject[] ruby;
    public GameObject[] locks;

    private PanelUnit      panel;
    /// <summary>
    /// Read once in Awake. Its Length minus one is the number of tabs, and entries are read by
    /// one-based id.
    /// </summary>
    private ConfigCarnivalActivityPool_1 configCarnivalAct_1;
    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = btnClick;
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, closePanel);
        configCarnivalAct_1 = GameMain.Instance.staticDataPool.configCarnivalActivity_1;
    }

    void OnEnable()
    {
        GameMain.Instance.dataPool.updataReddot += updateRubys;
    }
    void Start()
    {
        //启动时看看是否还在七日内.否则自动关闭本客户端
        closePanelByTime();
        if (createRoleDays() > 7)
        {
            return;
        }
        //动态生成加年华的按钮
        addCarnivalBtns();
        //初始化是否能点击下标，读取服务器时间
        initCarnivalActivityPanelViewBtn();

        updateRubys(null);
    }
    void OnDisable()
    {
        GameMain.Instance.dataPool.updataReddot -= updateRubys;
    }
    void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, closePanel);
    }
    /// <summary>
    /// Returns the one-based day count since role creation: the creation time is cut to its
    /// midnight, and the whole days elapsed are added to 1. Example: created any time yesterday and
    /// now 01:00 today gives 25 hours, 90000 / 86400 = 1, plus 1 = day 2.
    /// </summary>
    int createRoleDays()
    {
         int createTimeStamp = GameMain.Instance.dataPool.roleCreateTime;
         DateTime createRoleTime = GameTools.GetDateTimeFromNeedServerTime(createTimeStamp);
        DateTime createTime = new DateTime(createRoleTime.Year, createRoleTime.Month, createRoleTime.Day);
        DateTime nowTime = GameTools.GetDateTimeFromServerTime();
        int downSecond = (int)(nowTime - createTime).TotalSeconds;
        downSecond = downSecond / 86400 + 1;
        return downSecond;
    }
    void closePanelByTime()
    {
        // Past day 7 every panel closes. Start then checks again and returns before any tabs are
        // built.
        if (createRoleDays() > 7)
        {
            GameTools.CloseAllPanel();
        }
    }
    public void closePanel(object param)
    {
        closeChildAndThisPanel();
    }

    void btnClick(GameObject go)
    {
        closeChildAndThisPanel();
    }

    void closeChildAndThisPanel()
    {
        if (panel != null)
        {
            // The child is opened with OpenPanelID, so it is closed with ClosePanelID. The host
            // goes through ClosePanelIDManage.
            GameTools.ClosePanelID(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.CarnivalActivityPanel);
    }
    void updateRubys(object obj)  //红点显示
    {
        // A null or empty array, as before addCarnivalBtns fills it, makes this a no-op.
        if ((ruby == null) || (ruby.Length <= 0))
        {
            return;
        }
        // All dots are cleared first. Slots 0 to 4 then each combine three red-dot types, and any
        // slot past 4 stays off.
        foreach (GameObject rubyOne in ruby)
        {
            if (rubyOne != null)
            {
                rubyOne.SetActive(false);
            }
        }
        if (ruby[0] != null)
        {
            ruby[0].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_ROLE_LEVEL) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_ECTYPE_PASS) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_HARD_ECTYPE_PASS)
                              );
        }
        if (ruby[1] != null)
        {
            ruby[1].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UNLOCK) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_SKILL_UP) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_SOUL_QUALITY)
                              );
        }
        if (ruby[2] != null)
        {
            ruby[2].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_QUALITY) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_EQUIP_STRENGTH) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_GET_STRENGTH_MATERIAL)
                              );
        }
        if (ruby[3] != null)
        {
            ruby[3].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_ATK_NUM) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_WIN_NUM) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_ARENA_TOP_RANK)
                              );
        }
        if (ruby[4] != null)
        {
            ruby[4].SetActive(GameTools.GetRubyView(RubyType.CARNIVAL_TOWER_WIN) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_EXPEDITION) ||
                              GameTools.GetRubyView(RubyType.CARNIVAL_FORCES_WAR_WIN)
                              );
        }
    }

    void addCarnivalBtns()
    {
        // One tab per config entry minus one. With Length 6, five tabs are built with ids 1 to 5.
        int length = configCarnivalAct_1.Length - 1;
        btns = new SelectBtn[length];
        ruby = new GameObject[length];
        locks = new GameObject[length];
        //先清除grid之下的元素
        foreach (Transform tf in grid.transform)
        {
            // Existing children are destroyed before the new tabs are added.
            GameObject.Destroy(tf.gameObject);
        }
        for (int i = 0; i < configCarnivalAct_1.Length - 1; i++)
        {
            GameObject childGo = NGUITools.AddChild(grid.gameObject, item_template.gameObject);
            childGo.SetActive(true);
            // Each clone is named with the template name joined to its one-based id.
            childGo.name = GameTools.GetArrStringToString(new String[] { item_template.name, (i + 1).ToString() });
            childGo.GetComponent<SelectBtn>().index = i + 1;
            GameObject goTitle = childGo.transform.Find("title").gameObject;
            //因为有蓝色底框.需要再加一个包含有同样文字的object显示在蓝色底框之前
            GameObject goSprite = childGo.transform.Find("Sprite/title").gameObject;
            var carnivalVo = configCarnivalAct_1.GetStaticDataVo(i + 1);
            if (goTitle != null)
            {
                goTitle.GetComponent<UILabel>().text = carnivalVo.name;
            }
            if (goSprite != null)
            {
                goSprite.GetComponent<UILabel>().text = carnivalVo.name;
            }
            GameObject goRuby = childGo.transform.Find("ruby").gameObject;
            GameObject goLock = childGo.transform.Find("lock").gameObject;
            if ((goRuby != null) && (goLock != null))
            {
                // A tab's ruby and lock slots are filled only when both objects are found.
                ruby[i] = goRuby;
                locks[i] = goLock;
            }
            btns[i] = childGo.GetComponent<SelectBtn>();
        }
        // The generated buttons become the group's selects before addUIEventListener is called.
        group.selects = btns;
        group.addUIEventListener();
        grid.repositionNow = true;
    }
    void changeIndex(int id)
    {
        // This local shadows the field. It looks up the shared child panel in the current scene's
        // panel table and calls initView with the id and this host only while that panel is
        // visible.
        PanelUnit panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.CarnivalAct_JiaNianHua];
        if (panel.isVisable)
        {
            ActCarnivalItemPanel panelView = panel.mRoot.GetComponent<ActCarnivalItemPanel>();
            panelView.initView(id, this);
        }
    }
    /// <summary>
    /// The shared child panel is opened before changeIndex(1) looks it up, and the locks are
    /// refreshed before tab 1 is selected.
    /// </summary>
    public void initCarnivalActivityPanelViewBtn()
    {
        if (group.selects != null)
        {
            //添加子项活动界面
            addChildPanel();
            //检测是否由玩家到某个时间段.--读取当前还留存的服务器时间，所以可以不用做到实时
            refreshLock();
            //默认选第一个活动
            group.SetIndex(1);
            group.callBack = new CallBackWithInt(changeIndex);
            changeIndex(1);//默认选第一个活动
        }

    }
    /// <summary>
    /// 选中活动界面
    /// </summary>
    void addChildPanel()
    {
        if (panel != null)
        {
            // Closes the previous child first, so only one stays open.
            GameTools.ClosePanelID(panel.panelId);
        }

        PANEL_ID pandId = PANEL_ID.CarnivalAct_JiaNianHua;
        panel = GameTools.OpenPanelID(pandId, null);
    }
    public void refreshLock()
    {
        JNDebugger.Debugger.Log("-- silent -- openDay = " + createRoleDays());
        // Each tab starts shown but not clickable. It becomes clickable, and its lock hides, once
        // the day count reaches the entry's time. Example: an entry with time 3 unlocks on day 3.
        for (int i = 0; i < configCarnivalAct_1.Length - 1; i++)
        {
            group.selects[i].gameObject.SetActive(true);
            group.selects[i].collider.enabled = false;
            int needOpenDay = configCarnivalAct_1.GetStaticDataVo(i + 1).time;
            if (createRoleDays() >= needOpenDay)
            {
                locks[i].SetActive(false);
                group.selects[i].collider.enabled = true;
            }
        }
    }
}
