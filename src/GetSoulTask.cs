/*
 * Runs a guide step that plays the get-soul story animation and then shows a reward panel with
 * three souls. EnterTask finds the juqing panel under the 2DUI object, activates it, starts the
 * animation and listens for its finishSignal. JuQingFinish removes that listener, then builds and
 * fills the reward panel. The panel's confirm button calls OnSureClick, which unhooks itself and
 * runs FinishTask; FinishTask destroys the panel before handing over to the base class.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class GetSoulTask : GuideTaskBase
{
    /// <summary>
    /// Reward panel created in AddWinPanel. SetWinPanel and OnSureClick look up children inside it,
    /// so it must exist before either of them runs.
    /// </summary>
    public GameObject getSoulPanel;

    public GetSoulTask()
    {
    }

    public override void EnterTask()
    {
        GameObject panel = GameObject.Find("2DUI").gameObject;
        JuQingPanel juqing =
            panel.transform.Find("juqing").gameObject.GetComponent<JuQingPanel>();
        juqing.gameObject.SetActive(true);
        juqing.showGetSoulAnimation();
        juqing.finishSignal += JuQingFinish;
    }

    public override void ExcuseTask()
    {
        
    }

    public override void FinishTask()
    {
        NGUITools.Destroy(getSoulPanel);
        base.FinishTask();
    }
    public void JuQingFinish(JuQingPanel panel)
    {
        panel.finishSignal -= JuQingFinish;
        AddWinPanel();
        // AddWinPanel has to come first, because SetWinPanel reads getSoulPanel.
        SetWinPanel();  
    }

    public void AddWinPanel()
    {
        string path = GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.BattleGetSoulPanel);
        getSoulPanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, path, UIEXT.Prefab, CyraNia.Resource.ResourceType.ASSET,false);   
    }

    public void SetWinPanel()
    {
        BoxItemGrid soul1 =
            getSoulPanel.transform.Find("Sprite/left/DropItemGridTiny").GetComponent<BoxItemGrid>();
        // The left, middle and right slots take their soul ids from para1, para2 and para3, with
        // one soul each and no fragments.
        soul1.InitModel(BoxRewardType.soul,
            new ItemDrop()
            {
                type = (int) BoxRewardType.soul,
                itemId = int.Parse(vo.para1),
                num = 1,
                frag = 0
            });
        
        BoxItemGrid soul2 =
            getSoulPanel.transform.Find("Sprite/middle/DropItemGridTiny").GetComponent<BoxItemGrid>();
        soul2.InitModel(BoxRewardType.soul,
            new ItemDrop()
            {
                type = (int) BoxRewardType.soul,
                itemId = int.Parse(vo.para2),
                num = 1,
                frag = 0
            });
        
        BoxItemGrid soul3 =
            getSoulPanel.transform.Find("Sprite/right/DropItemGridTiny").GetComponent<BoxItemGrid>();
        soul3.InitModel(BoxRewardType.soul,
            new ItemDrop()
            {
                type = (int) BoxRewardType.soul,
                itemId = int.Parse(vo.para3),
                num = 1,
                frag = 0
            });
        
        GameObject btn = getSoulPanel.transform.Find("Sprite/querenB").gameObject;
        UIEventListener.Get(btn.gameObject).onClick += OnSureClick;
    }

    public void OnSureClick(GameObject btn)
    {
        GameObject btn1 = getSoulPanel.transform.Find("Sprite/querenB").gameObject;
        UIEventListener.Get(btn1.gameObject).onClick -= OnSureClick;

        FinishTask();
    }
}
