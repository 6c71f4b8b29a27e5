/*
 * Shows one arena opponent as a list item and reports clicks back to its owner. The owner calls
 * InitModel with an object array holding the ArenaUnit and a challenge flag, and that fills the
 * labels, icons and button state. Start wires the challenge button to challengeSignal and the
 * portrait to the shared ArenaTipPanel. Before that panel is shown, it is handed this opponent as
 * its model.
 */
using UnityEngine;
using JNDebugger;
using com.torlebex.xxjn.proto;


///竞技场对手显示单元
public class ArenaScene_ArenaUnit : DragItemPanel
{
    /// <summary>
    /// 是否可以挑战
    /// </summary>
    public bool canChallenge;

    /// <summary>
    /// Invoked with this item when the challenge button is clicked; nothing happens if no handler
    /// is attached.
    /// </summary>
    public Callback<ArenaScene_ArenaUnit> challengeSignal;

    private ArenaUnit _arenaUnit;

    public ArenaUnit arenaUnit
    {
        get { return _arenaUnit; }
        set { _arenaUnit = value; }
    }

    private void Start()
    {
        UIEventListener.Get(transform.Find("tiaozhanB").gameObject).onClick += ChallengeBtnClick;
        UIEventListener.Get(transform.Find("kuang/icon").gameObject).onClick += showInfo;
    }

    public override void InitModel(object curargs)
    {
        // Expects paras[0] to be the ArenaUnit and paras[1] a boxed bool, since the unboxing cast
        // below needs a bool in the second slot.
        object[] paras = curargs as object[];

        arenaUnit = paras[0] as ArenaUnit;
        canChallenge = (bool)paras[1];

        InitView();
    }


    public void ChallengeBtnClick(GameObject challengeBtn)
    {
        if (challengeSignal != null)
        {
            challengeSignal(this);
        }
    }

    public void showInfo(GameObject go)
    {
        Debugger.Log(go.name + " 显示自己具体信息");

        ArenaTipPanel p = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ArenaTipPanel] as ArenaTipPanel;
        // The model must be set before Show, because the tip panel reads it when it is enabled.
        p.model = arenaUnit;
        p.Show();
    }

    public void InitView()
    {
        GameTools.ShowSoulQIcon(transform.Find("kuang/icon").GetComponent<UI2DSprite>(), arenaUnit.avatarId);

        transform.Find("kuang/levelText").GetComponent<UILabel>().text = "Lv." + arenaUnit.level;

        transform.Find("text/roleNameText").GetComponent<UILabel>().text = arenaUnit.name;

        // Looks up the title config by the opponent's title id; the next two lines assume an entry
        // with that id exists.
        CfgArenaTitleVo cfgArenaTitleVo = GameMain.Instance.staticDataPool.arenaTitleConfigPool.configs.Find(t => t.id == arenaUnit.title);

        transform.Find("text/junxianText").GetComponent<UILabel>().text = cfgArenaTitleVo.name;
        GameTools.ShowTitleIcon(transform.Find("text/junxian").GetComponent<UI2DSprite>(), cfgArenaTitleVo.id);
        transform.Find("text/rank/rankText").GetComponent<UILabel>().text = arenaUnit.rankNo.ToString();
        transform.Find("text/zhandou/zhandouliText").GetComponent<UILabel>().text = arenaUnit.battlePower.ToString();
        transform.Find("tiaozhanB").GetComponent<SetButtonAtate>().SetState(canChallenge);
        Transform crownTrans = transform.Find("text/rank/rankText/crownIcon");
        UISprite crown = crownTrans != null ? crownTrans.GetComponent<UISprite>() : null;
        // The crown child is optional, so rank crowns appear only in prefabs that contain it.
        if (crown)
        {
            GameTools.ShowCrowOfTopThree(crown, arenaUnit.rankNo);
        }
    }

}
