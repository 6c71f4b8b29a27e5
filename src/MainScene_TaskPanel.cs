/*
 * Hosts the task screen: a back button, a daily tasks tab and five achievement category tabs, each
 * of which opens a sub panel. It keeps ruby views on the tabs. view[0] follows the daily task
 * flag. Views 1 to 5 follow the achievement flag but are hidden for any category that has no
 * finished task. To feed them, it requests achievement list type 1 on every enable and reads the
 * same list response that the sub panels read.
 */
using UnityEngine;
using System.Collections.Generic;

using com.torlebex.xxjn.proto;
using System.IO;


public class MainScene_TaskPanel : GroupListPanel
{
    public GameObject fanghuiB;         //返回
    public GameObject renwu;            //人物成就

    public GameObject chengjiu;         //成就
    public GameObject btnAchievementJianDui;   //剑队战绩
    public GameObject btnAchievementJiNiang;   //将魂收集
    public GameObject btnAchievementJiJia;     //寄甲收集
    public GameObject btnAchievementGuanQia;  //关卡成就
    public GameObject btnAchievementMuJian;    //牧剑战绩

    /// <summary>
    /// The daily task sub panel is the default; OnEnable sets it again each time.
    /// </summary>
    public override void Init()
    {
        default_panelId = PANEL_ID.MainScene_DailyTaskPanel;
    }

    public override void Release()
    {

    }

    public override void InitWidget()
    {
        // Buttons are found by path under mRoot. Their object names are also the keys BtnClick
        // switches on, so renaming one means changing both places.
        fanghuiB = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        renwu = mRoot.transform.Find("Sprite/Grid/renwu").gameObject;
        btnAchievementJianDui = mRoot.transform.Find("Sprite/Grid/jianduichengjiu").gameObject;
        btnAchievementJiNiang = mRoot.transform.Find("Sprite/Grid/jiniangchengjiu").gameObject;
        btnAchievementJiJia = mRoot.transform.Find("Sprite/Grid/jijiachengjiu").gameObject;
        btnAchievementGuanQia = mRoot.transform.Find("Sprite/Grid/guanqiachengjiu").gameObject;
        btnAchievementMuJian = mRoot.transform.Find("Sprite/Grid/mujianchengjiu").gameObject;

        UIEventListener.Get(fanghuiB).onClick += BtnClick;
        UIEventListener.Get(renwu).onClick += BtnClick;
        UIEventListener.Get(btnAchievementJianDui).onClick += BtnClick;
        UIEventListener.Get(btnAchievementJiNiang).onClick += BtnClick;
        UIEventListener.Get(btnAchievementJiJia).onClick += BtnClick;
        UIEventListener.Get(btnAchievementGuanQia).onClick += BtnClick;
        UIEventListener.Get(btnAchievementMuJian).onClick += BtnClick;
        UpdateIcon(null);

    }
    /// <summary>
    /// Order: the default sub panel and the daily tab toggle are set before base.OnEnable, and then
    /// the ruby views are refreshed and the achievement list is requested.
    /// </summary>
    public override void OnEnable()
    {
        default_panelId = PANEL_ID.MainScene_DailyTaskPanel;
        UIToggle reToggle1 = renwu.GetComponentInChildren<UIToggle>();
        reToggle1.value = true;
        base.OnEnable();
        UpdateIcon(null);
        SendAchievement();
    }

    void SendAchievement()
    {
        GetTaskListPacket packet = new GetTaskListPacket();
        packet.data.type = 1;
        GameMain.Instance.Send(packet);
    }

    /// <summary>
    /// Receives every list response, including daily ones for the sub panel, and returns unless the
    /// type is 1.
    /// </summary>
    void GetAchievementInfo(object arg)
    {
        
        byte[] info = (byte[])arg;
        Stream ms = new MemoryStream(info);
        GetTaskListResponse resList = ProtoBuf.Serializer.Deserialize<GetTaskListResponse>(ms);
        if (resList.type != 1)
            return;
        List<taskVo> task = new List<taskVo>();
        for (int i = 0; i < resList.unit.Count; i++)
        {
            // Only finished tasks count toward a ruby view; a task at 4 of 5 is left out.
            if (resList.unit[i].max_num == resList.unit[i].num)
            {
                task.Add(new taskVo() { type = resList.type, taskUnit = resList.unit[i] });
            }
        }
        List<int> typeNum = new List<int>();

        typeNum.Add(1);
        typeNum.Add(2);
        typeNum.Add(3);
        typeNum.Add(4);
        typeNum.Add(5);
        // rubyObjindex is the same list as typeNum and starts as categories 1 to 5. Each category
        // that has a finished task is removed from it.
        List<int> rubyObjindex = typeNum;

        for (int i = 0; i < task.Count; i++)
        {
            CfgTaskVo cfgTaskVo = Singleton<StaticDataPool>.Instance.configTaskPool.GetCfgTaskVo(task[i].taskUnit.id);
            if (rubyObjindex.Contains( cfgTaskVo.type_top))
            {
                rubyObjindex.Remove(cfgTaskVo.type_top);
            }
        }
        // Index 0 is left to UpdateIcon, and each category's view index equals its type_top.
        for (int i = 1; i < basePanel.view.Length; i++)
        {
            basePanel.view[i].SetActive(GameTools.GetRubyView(RubyType.ACHIEVEMENT));
        }
        // Example: finished tasks only in categories 2 and 4 leave {1, 3, 5}, so views 1, 3 and 5
        // are hidden and views 2 and 4 follow the achievement flag.
        if(rubyObjindex.Count > 0)
        {
            for(int i = 0; i < rubyObjindex.Count; i++)
            {
                basePanel.view[rubyObjindex[i] ].SetActive(false);
            }
        }
       
    }
    protected override void OnAddListener()
    {

        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CACHE, UpdateIcon);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_ROLE_INFO, UpdateIcon);
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_GETTASKLIST, GetAchievementInfo);
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CACHE, UpdateIcon);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_ROLE_INFO, UpdateIcon);
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_GETTASKLIST, GetAchievementInfo);
    }
    /// <summary>
    /// Runs on cache and role info responses as well as in InitWidget and OnEnable; its argument is
    /// ignored.
    /// </summary>
    void UpdateIcon(object obj)
    {

        if (GameTools.GetRubyView(RubyType.DAILY_TASK))
        {
            basePanel.view[0].SetActive(true);
        }
        else
        {
            basePanel.view[0].SetActive(false);
        }

    }
    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
            case "renwu": 
                ShowSub(PANEL_ID.MainScene_DailyTaskPanel);
                break;
            case "jianduichengjiu":
                ShowSub(PANEL_ID.MainScene_ArchivePanel1);
                // type_top is set after ShowSub, and only when the sub panel reports visible;
                // FreshView reads it to pick the category. "guanqiachengjiu", for example, gives
                // panel 4 with type_top 4.
                PanelUnit jianduiSub = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel1];
                if (jianduiSub.isVisable)
                    (jianduiSub as MainScene_ArchivePanel).type_top = 1;
                break;
            case "jiniangchengjiu":
                ShowSub(PANEL_ID.MainScene_ArchivePanel2);
                PanelUnit jiniangchengjiu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel2];
                if (jiniangchengjiu.isVisable)
                    (jiniangchengjiu as MainScene_ArchivePanel).type_top = 2;
                break;
            case "jijiachengjiu":
                ShowSub(PANEL_ID.MainScene_ArchivePanel3);
                PanelUnit jijiaSub = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel3];
                if (jijiaSub.isVisable)
                    (jijiaSub as MainScene_ArchivePanel).type_top = 3;
                break;
            case "guanqiachengjiu":
                ShowSub(PANEL_ID.MainScene_ArchivePanel4);
                PanelUnit guanqiaSub = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel4];
                if (guanqiaSub.isVisable)
                    (guanqiaSub as MainScene_ArchivePanel).type_top = 4;
                break;
            case "mujianchengjiu":
                ShowSub(PANEL_ID.MainScene_ArchivePanel5);
                PanelUnit mujianchengjiu = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel5];
                if (mujianchengjiu.isVisable)
                    (mujianchengjiu as MainScene_ArchivePanel).type_top = 5;
                break;
        }
    }
}
