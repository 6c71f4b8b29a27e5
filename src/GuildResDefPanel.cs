/*
 * Shows guild resource defence. OnEnable requests defence soul data. initView, given the response,
 * fills the guild name, emblem, frame, crystal counts and yield, then refreshDefSoul fills the
 * fixed defender slots and spawns the defender list. OnDisable clears the model's defence hero
 * list and the emblem sprites.
 */
using System.Collections;
using CyraNia;
using CyraNia.Resource;
using Core;
using com.torlebex.xxjn.proto;
using JNDebugger;
using UnityEngine;

using com.lorlatra.battlemodule;
using DG.Tweening;

public class GuildResDefPanel : BaseGuildPanel
{
    public UILabel guildName{get{return basePanel.label[0];}}
    public UILabel guildCrystal { get { return basePanel.label[1]; } }
    public UILabel myCrystal { get { return basePanel.label[2]; } }
    public UILabel crystalYieldLab { get { return basePanel.label[3]; } }
    public UI2DSprite guildEmblemKuang { get { return basePanel.sprite[0]; } }
    public UI2DSprite guildEmblemIcon { get { return basePanel.sprite[1]; } }
    /// <summary>
    /// The renderer is looked up by path on every access, and initView reads it twice.
    /// </summary>
    public Renderer renderer { get { return mRoot.transform.Find("BG/crystalIcon/Particle System").GetComponent<Renderer>(); } }

    public override void InitWidget()
    {
        base.InitWidget();
    }

    public override void OnEnable()
    {
        getMessageInfo();
    }

    public override void OnDisable()
    {
        // Cached defender data is cleared on close, along with the emblem sprite references.
        Singleton<GuildModel>.Instance.clearResDefHeroList();
        guildEmblemIcon.sprite2D = null;
        guildEmblemKuang.sprite2D = null;
    }

    //获取防守成员信息
    public void getMessageInfo()
    {
        GGameMsgProcess.GetInstance().SendGetDefenceSoulMessage();
    }

    //刷新面板
    public void initView(GetGuildDefenceSoulsResponse res)
    {
        guildName.text = res.guild_name;
        CfgUnionEmblemVo emblemvo = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetStaticDataVo(res.guild_icon);
        GameTools.ShowGuildEmblemIcon(guildEmblemIcon, emblemvo.icon.ToString());

        CfgUnionLevelFrameVo framevo = GameMain.Instance.staticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.level);
        GameTools.ShowGuildEmblemIcon(guildEmblemKuang, framevo.icon);

        guildCrystal.text = "" + res.guild_crystal;
        myCrystal.text = "" + res.self_crystal;
        CfgUnionLevelVo levelvo = GameMain.Instance.staticDataPool.configUnionLevelPool.GetStaticDataVo(Singleton<GuildModel>.Instance.mineGuildInfo.level);
        // Shows twice the configured level yield followed by "/h"; a yield of 30 displays as 60
        // with that suffix.
        crystalYieldLab.text = GameTools.GetArrStringToString(new string[] { (levelvo.yield*2).ToString(), "/h" });
        refreshDefSoul();
        // Moves the crystal particle onto the UI sorting layer at order 1, so it is sorted with
        // the UI.
        renderer.sortingLayerName = Layers.UI.ToString();
        renderer.sortingOrder = 1;
    }

    //加载防守高手
    public void refreshDefSoul()
    {
        for (int i = 0; i < basePanel.view.Length; i++)
        {
            // Slot i shows the soul stored under key i. Keys with no entry pass null to that
            // slot's initView.
            if (Singleton<GuildModel>.Instance.resDefSoulDic.ContainsKey(i))
            {
                basePanel.view[i].GetComponent<GuildResDefMyHero>().initView(i, Singleton<GuildModel>.Instance.resDefSoulDic[i]);
            }
            else
            {
                basePanel.view[i].GetComponent<GuildResDefMyHero>().initView(i, null);
            }
        }

        string path = UI.DragItem.prePath + "/" + UI.DragItem.GuildResWarHeroGrid;

        ArrayList arr = new ArrayList();
        // Every entry in resDefInfo is copied into an ArrayList for SpawnDragItems, giving one row
        // per defender in grid[0].
        foreach (DefenceSoul def in Singleton<GuildModel>.Instance.resDefInfo)
        {
            arr.Add(def);
        }
        GameMain.Instance.StartCoroutine(
        NGUITools.SpawnDragItems(basePanel.grid[0], arr,
            path, 1, null, null,true));
    }

    public override void BtnClick(GameObject obj)
    {
        string name = obj.name;
        switch (name)
        {
            case "search":
                break;
        }
    }
}
