/*
 * Shows the player's own guild. InitWidget caches labels and sprites by child path under mRoot,
 * OnEnable hides the content and sends a guild info request, and initView later reveals the
 * content and fills every field from mineGuildInfo. The buttons open the member, donate,
 * management and invite panels, or switch chat to the guild channel.
 */
using UnityEngine;
using JNDebugger;
using CyraNia.Resource;
using Core;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class GuildMinePanel : BaseGuildPanel
{
    public UILabel guildNameLab;
    public UILabel zhiweiLab;
    public UILabel personNumLab;
    public UILabel gongxianLab;
    public UILabel zhanliLab;
    public UILabel guildIdLab;
    public UILabel guildLevelLab;
    public UILabel donateProgressLab;
    public UILabel niticeLab;
    public UI2DSprite emblemIcon;
    public UI2DSprite emblemKuang;

    public GetUnionInfoReponse model;

    public override void InitWidget()
    {
        base.InitWidget();

        // These paths must match the prefab hierarchy. A missing child makes Find return null, and
        // the GetComponent call on it then throws.
        guildNameLab = mRoot.transform.Find("Sprite/guildInfo/name").GetComponent<UILabel>();

        emblemIcon = mRoot.transform.Find("Sprite/guildInfo/tongxiang").GetComponent<UI2DSprite>();
        emblemKuang = mRoot.transform.Find("Sprite/guildInfo/tongxiangkuang").GetComponent<UI2DSprite>();

        zhiweiLab = mRoot.transform.Find("Sprite/guildInfo/zhiwei").GetComponent<UILabel>();

        personNumLab = mRoot.transform.Find("Sprite/guildInfo/personNum").GetComponent<UILabel>();
        gongxianLab = mRoot.transform.Find("Sprite/guildInfo/gongxianNum").GetComponent<UILabel>();
        zhanliLab = mRoot.transform.Find("Sprite/guildInfo/zhanliNum").GetComponent<UILabel>();
        guildIdLab = mRoot.transform.Find("Sprite/guildInfo/guildId").GetComponent<UILabel>();
        guildLevelLab = mRoot.transform.Find("Sprite/level/levelLab").GetComponent<UILabel>();
        donateProgressLab = mRoot.transform.Find("Sprite/slider/Label").GetComponent<UILabel>();
        niticeLab = mRoot.transform.Find("Sprite/Sprite/Sprite/noticeLab").GetComponent<UILabel>();
    }

    public override void OnEnable()
    {
        // The content stays hidden until initView runs, so values from an earlier open are not
        // shown while the request is pending.
        mRoot.transform.Find("Sprite").gameObject.SetActive(false);
        getGuildInfo();
    }

    //获取公会信息
    public void getGuildInfo()
    {
        GGameMsgProcess.GetInstance().SendMessageGetGuildInfo();
    }

    //刷新公会面板ui
    public void initView()
    {
        // Shows again the content that OnEnable hid.
        mRoot.transform.Find("Sprite").gameObject.SetActive(true);
        model = GameMain.Instance.dataPool.mGuildManager.mGuildModel.mineGuildInfo;
        // The emblem id picks the icon; the frame below is chosen by guild level.
        CfgUnionEmblemVo emblemvo = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetStaticDataVo(model.emblem_id);
        GameTools.ShowGuildEmblemIcon(emblemIcon, emblemvo.icon.ToString());

        CfgUnionLevelFrameVo framevo = GameMain.Instance.staticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mineGuildInfo.level);
        GameTools.ShowGuildEmblemIcon(emblemKuang, framevo.icon);

        CfgConstVo cfgConstVo19 = GameMain.Instance.staticDataPool.configConstPool.GetCfgConstVo(ConstForClient.GUILD_MAX_LEVEL);
        // Reads the next level's config, capped at GUILD_MAX_LEVEL, so the progress shown is
        // toward the next level. Level 3 with a max of 10 reads row 4; level 10 reads row 10.
        CfgUnionLevelVo levelvo = Singleton<StaticDataPool>.Instance.configUnionLevelPool.GetStaticDataVo(model.level < cfgConstVo19.value ? model.level + 1 : cfgConstVo19.value);
        guildNameLab.text = string.Empty + model.name;
        zhiweiLab.text = string.Empty + GameMain.Instance.dataPool.getGuildJobName(model.mem_job);
        personNumLab.text = string.Empty + model.member_num + "/" + model.member_maxNum;
        gongxianLab.text = string.Empty + model.mem_donate;
        zhanliLab.text = string.Empty + model.battle_power;
        guildIdLab.text = string.Empty + model.id;
        guildLevelLab.text = "LV." + model.level;
        niticeLab.text = model.notice;
        donateProgressLab.text = string.Empty + model.donate + "/" + levelvo.donate_num;
        // Both values are cast to float so the slider gets a fraction. Integer division would give
        // 0 until donate reaches donate_num. Example: 150 of 600 gives 0.25.
        basePanel.slider[0].value = (float)model.donate / (float)levelvo.donate_num;

    }

    public override void BtnClick(GameObject obj)
    {
        string name = obj.name;
        switch (name)
        {
            case "guildMember":
                GameTools.OpenPanelID(PANEL_ID.Guild_Member_Panel);
                break;
            case "guildGongxian":
                GameTools.OpenPanelID(PANEL_ID.Guild_Donate_Panel);
                break;
            case "guildGuanli":
                GameTools.OpenPanelID(PANEL_ID.Guild_guanli_Panel);
                break;
            case "guildInvite":
                GameTools.OpenPanelID(PANEL_ID.Guild_Invite_Panel);
                break;
            case "liaotain":
                // Switches to the guild channel before showing the panel, so chat opens on guild
                // messages.
                UnitySingleton<ChatCtrl>.Instance.SwitchToChatType(ChatType.CHAT_GUILD);
                UnitySingleton<ChatCtrl>.Instance.ShowChatPanel();
                break;
        }
    }
}
