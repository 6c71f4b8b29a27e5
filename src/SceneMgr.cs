using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using JNDebugger;

/// <summary>
/// Owns the running scene (current): SwitchingScene builds the BaseScene of a SceneId, whose Init
/// registers its PanelUnit table, and releases the one before. Between scenes current is a LOGO
/// placeholder, under which assets load from the local Resources. The Create methods put the
/// shared popups (tips, confirm, input, reward ...) on the current scene, so they go with it.
/// </summary>
public class SceneMgr : Singleton<SceneMgr>
{
    public BaseScene current;

    // Prefabs that UI does not name.
    private const string itemTipPanelPath = "UI/PublicPanel/itemTipPanel";
    private const string topMessagePath = "UI/ChatPanel/TopChatShowPanel";

    private GameObject waitIOS;
    private TopChatShowPanel topMessage;

    public SceneMgr()
    {
        current = CreateScene(SceneId.LOGO);
    }

    private static BaseScene CreateScene(SceneId sceneId, params object[] sceneArgs)
    {
        GameObject go = new GameObject(sceneId.ToString());
        // NGUI draws only under a UI root, so a scene hangs under the loaded level's 2DUI.
        GameObject root = GameObject.Find("2DUI");
        if (root != null && sceneId != SceneId.LOGO)
        {
            go.transform.parent = root.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.layer = root.layer;
        }
        else
        {
            // The placeholder outlives the level load that follows HideCurrentScene.
            Object.DontDestroyOnLoad(go);
        }
        BaseScene scene;
        switch (sceneId)
        {
            case SceneId.ReadyLinkPtScene: scene = go.AddComponent<ReadyLinkPtScene>(); break;
            case SceneId.MainScene: scene = go.AddComponent<MainScene>(); break;
            case SceneId.ReadyFightScene: scene = go.AddComponent<ReadyFightScene>(); break;
            case SceneId.FightScene: scene = go.AddComponent<FightScene>(); break;
            case SceneId.BossReadyFightScene: scene = go.AddComponent<BossReadyFightScene>(); break;
            case SceneId.EndScene: scene = go.AddComponent<EndScene>(); break;
            case SceneId.GuildReadyFightScene: scene = go.AddComponent<GuildReadyFightScene>(); break;
            default: scene = go.AddComponent<BaseScene>(); break;
        }
        scene.Init(sceneId, sceneArgs);
        return scene;
    }

    /// <summary>
    /// Releases the current scene and makes sceneId's scene current, with its panels set up.
    /// </summary>
    public void SwitchingScene(SceneId sceneId, params object[] sceneArgs)
    {
        HideCurrentScene();
        Object.Destroy(current.gameObject);
        current = CreateScene(sceneId, sceneArgs);
        current.InitScene();
    }

    /// <summary>
    /// Hides and releases the panels of the current scene and leaves the LOGO placeholder
    /// current; called before a level load, and again does nothing.
    /// </summary>
    public void HideCurrentScene()
    {
        if (current.sceneId == SceneId.LOGO)
        {
            return;
        }
        current.ReleaseScene();
        Object.Destroy(current.gameObject);
        current = CreateScene(SceneId.LOGO);
        topMessage = null;
    }

    /// <summary>
    /// The scenes update their panels themselves (BaseScene is a component); nothing else is
    /// timed here.
    /// </summary>
    public void Update(float deltaTime)
    {
    }

    /// <summary>
    /// Loads a popup prefab onto the current scene. The login scene and the placeholder load from
    /// the local Resources (no asset bundles yet), as PanelUnit does for scene 0.
    /// </summary>
    private GameObject AddPopup(string path)
    {
        if (current.sceneId == SceneId.LOGO || current.sceneId == SceneId.ReadyLinkPtScene)
        {
            return NGUITools.AddChild(current.gameObject, NGUITools.LoadAsset<GameObject>(path));
        }
        return GameTools.AddChild(current.gameObject, path);
    }

    /// <summary>
    /// Shows a short message; time 0 keeps the prefab's time. Unless isBanEvent, the tip shown
    /// before is closed first.
    /// </summary>
    public void CreateTip(string desc, float time = 0, bool isBanEvent = false)
    {
        bool login = current.sceneId == SceneId.LOGO || current.sceneId == SceneId.ReadyLinkPtScene;
        if (!isBanEvent)
        {
            TipsPanel old = current.GetComponentInChildren<TipsPanel>();
            if (old != null)
            {
                Object.Destroy(old.gameObject);
            }
        }
        Debugger.Log("tip: " + desc);
        GameObject go = AddPopup(login ? UI.TipsPanelLogin : UI.TipsPanel);
        // The prefab carries the panel's script; a blank placeholder (no prefab here) has none.
        TipsPanel tip = go.GetComponent<TipsPanel>();
        if (tip != null)
        {
            tip.Create(desc, time);
        }
    }

    /// <summary>
    /// Two-button dialog; returns its object so the text can be changed while it is open.
    /// </summary>
    public GameObject CreateConfirmPanel(string desc, CallBackFunctionWithObject OK = null, object paramOK = null,
        CallBackFunctionWithObject Cancel = null, object paramCancel = null, int type = 0)
    {
        Debugger.Log("confirm: " + desc);
        GameObject go = AddPopup(UI.ConfirmPanelV2);
        ConfirmPanel confirm = go.GetComponent<ConfirmPanel>();
        if (confirm != null)
        {
            confirm.Create(desc, OK, paramOK, Cancel, paramCancel, type);
        }
        return go;
    }

    /// <summary>
    /// A confirm dialog from another prefab; the caller fills it through Create.
    /// </summary>
    public ConfirmPanel CreateConfirmPanelV2(string path)
    {
        return AddPopup(path).GetComponent<ConfirmPanel>();
    }

    /// <summary>
    /// The quit dialog (text 3222).
    /// </summary>
    public void CreateQuitConfirmPanel(CallBackFunctionWithObject OK, object paramOK = null,
        CallBackFunctionWithObject Cancel = null, object paramCancel = null)
    {
        GameObject go = AddPopup(UI.CommonReadyQuit);
        go.GetComponent<ConfirmPanel>().Create(GameTools.GetErrCodeText(3222), OK, paramOK, Cancel, paramCancel);
    }

    /// <summary>
    /// Shows the items of a reward; a tap closes it, then onClose runs.
    /// </summary>
    public void CreateCommandPanel(CommonReward reward, Callback onClose = null)
    {
        GameObject go = AddPopup(UI.systemCommonPanelPath + "/" + UI.RewardPanel);
        // The prefab holds the reward grid; a blank placeholder (no prefab here) has none.
        UIGrid grid = go.GetComponentInChildren<UIGrid>();
        if (grid != null)
        {
            NGUITools.ShowCommonReward(grid, reward);
        }
        UIEventListener.Get(go).onClick += (obj) =>
        {
            Object.Destroy(go);
            if (onClose != null)
            {
                onClose();
            }
        };
    }

    public void CreateItemTipPanel(string name, string type, string desc, string extraDesc, int id, int quality,
        TipsType tipsType, string usingLevel = "", string job = "")
    {
        GameObject go = AddPopup(itemTipPanelPath);
        go.GetComponent<itemTipPanel>().Create(name, type, desc, extraDesc, id, quality, tipsType, usingLevel, job);
    }

    public void CreateCommonInputPanel(string title, int cost, Callback<string> OK, Callback Cancel = null,
        int type = 0, string defaultInfo = "")
    {
        GameObject go = AddPopup(UI.ComInputPanel);
        go.GetComponent<CommenInputPanel>().Create(title, cost, OK, Cancel, type, defaultInfo);
    }

    public void CreateTipsSecretary(TipsSecretary.TipsSecretaryType tipType, CallBackFunctionOfTipsSecretary callBack,
        params string[] str)
    {
        GameObject go = AddPopup(UI.TipsSecretary);
        go.GetComponent<TipsSecretary>().InitView(tipType, callBack, str);
    }

    public void CreateUseEneryPanel()
    {
        AddPopup(UI.UseEnergyPanel);
    }

    public void CreateNextSkillDescTipsPanel(cfg_skill_value nextSkill)
    {
        GameObject go = AddPopup(UI.TipsSkill);
        go.GetComponent<NextSkillDescTipsPanel>().InitView(nextSkill);
    }

    public void CreateAchievementTip(int achievementType)
    {
        GameObject go = AddPopup(UI.AchievementTipsPanel);
        go.GetComponent<AchievementTipsPanel>().Create(achievementType);
    }

    /// <summary>
    /// Shows a newly won hero with its artwork; a tap closes it, sends showGetSoulFinish_signal
    /// and runs onClose.
    /// </summary>
    public void ShowGetSoul(int soulId, Callback onClose)
    {
        GameObject go = AddPopup(UI.systemPanelPath + "/" + UI.GetSoulPath);
        Singleton<UILiHuiManager>.Instance.ShowGetSoul(go, soulId);
        UIEventListener.Get(go).onClick += (obj) =>
        {
            Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
            Object.Destroy(go);
            Messenger.Broadcast(NotiConst.showGetSoulFinish_signal);
            if (onClose != null)
            {
                onClose();
            }
        };
    }

    /// <summary>
    /// Covers the screen while an iOS purchase is being asked for.
    /// </summary>
    public void OnWaitIOS(bool wait)
    {
        if (wait && waitIOS == null)
        {
            waitIOS = NGUITools.AddChild(current.gameObject, NGUITools.LoadAsset<GameObject>(UI.Common_WaitingForIOS));
        }
        else if (!wait && waitIOS != null)
        {
            Object.Destroy(waitIOS);
            waitIOS = null;
        }
    }

    /// <summary>
    /// Puts the scrolling banner of ChatModel.TopMsg on the current scene, once per scene.
    /// </summary>
    public void AddTopMessage()
    {
        if (topMessage == null)
        {
            topMessage = AddPopup(topMessagePath).GetComponent<TopChatShowPanel>();
        }
    }
}
