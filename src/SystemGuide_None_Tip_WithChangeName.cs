/*
 * Runs a guide task that shows a tip together with the set-name panel and finishes when the server
 * accepts a new name. EnterTask creates both panels and subscribes to RESPONSE_CHANGENAME, and
 * ClearTask destroys them and unsubscribes. The tip gets no click handler here, so only a
 * successful rename response ends the task.
 */
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;

public class SystemGuide_None_Tip_WithChangeName : SystemGuideBaseTask
{
    public GameObject tip;
    
    public GameObject setNamePanel ;
    
    public SystemGuide_None_Tip_WithChangeName(int taskId) : base(taskId)
    {
        
    }
    

    public override void EnterTask()
    {
        string path = GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.GuideTipPanel);
        tip = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject,path,UIEXT.Prefab,CyraNia.Resource.ResourceType.ASSET,false);
        tip.GetComponent<GuideTipPanel>().Show(vo.Desc);
        
        path = GameTools.GetArrStringToString(UI.systemPanelPath, "/", UI.SetNamePanel);
        setNamePanel = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject,path,UIEXT.Prefab,CyraNia.Resource.ResourceType.ASSET,false);
        setNamePanel.GetComponent<SetNamePanel>().SetOpenTypePanel(true);
        
        
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_CHANGENAME, resp_changeName);
    }
    

    public override void ClearTask()
    {
        base.ClearTask();
        NGUITools.Destroy(tip);
        NGUITools.Destroy(setNamePanel);
        
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_CHANGENAME, resp_changeName);
    }

    private void resp_changeName(object obj)
    {
        ChangeNameResponse response = NetworkManager.Instance.Parse<ChangeNameResponse>(obj);
        Debugger.Log(" 命名返回 " + response.result);

        // The extended-data submission happens on every rename response, whether or not the rename
        // succeeded.
        PlatformManager.submitExtendData(SubmitExtendDataType.StartGame);

        // A result of 0 finishes the task. Any other result leaves the task running with the
        // set-name panel still open.
        if (response.result == 0)
        {
            FinishTask();
        }
        
        // This platform call runs after FinishTask, regardless of the result, and only on the two
        // listed platform types.
        if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_R2 || GameMain.Instance.platform_type == PLATFORM_TYPE.PLT_R2G_IOS)
            ((R2Platform)PlatformManager.platform).helpShiftlogin(Singleton<RoleModel>.Instance.r2Uid, GameMain.Instance.dataPool.roleInfo.nickname);
    }
}
