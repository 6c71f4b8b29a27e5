/*
 * Shows one guild in the resource war list. initView stores the WarGuild and looks up its emblem
 * config by icon and its frame config by level. It draws both into "ectypeIcon" and its child
 * sprite, then fills the crystal, name and level labels found by child path. A click stores the
 * guild as curSelectmodel in the guild model and opens the war info panel.
 */
using System.Linq.Expressions;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarItem : MonoBehaviour {
	public WarGuild guildResWarInfo;
	void Start()
	{
		UIEventListener.Get(this.gameObject).onClick += BtnClick;
	}
		
	void Update () {
	
	}
	public void initView(WarGuild info)
	{
		this.guildResWarInfo = info;
		
		CfgUnionEmblemVo emblemInfo = GameMain.Instance.staticDataPool.configUnionEmblemPool.GetStaticDataVo(guildResWarInfo.icon);
		CfgUnionLevelFrameVo loveFrameInfo = GameMain.Instance.staticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(guildResWarInfo.level);
		GameTools.ShowGuildEmblemIcon(this.transform.Find("ectypeIcon").GetComponent<UI2DSprite>(),emblemInfo.icon.ToString());
		GameTools.ShowGuildEmblemIcon(this.transform.Find("ectypeIcon/Sprite").GetComponent<UI2DSprite>(),loveFrameInfo.icon);



		this.transform.Find("num1").GetComponent<UILabel>().text = guildResWarInfo.crystal+string.Empty;
		this.transform.Find("name1").GetComponent<UILabel>().text = guildResWarInfo.name;
		this.transform.Find("level").GetComponent<UILabel>().text = guildResWarInfo.level+string.Empty;
	}
	public void BtnClick(GameObject obj){
		// The selection is stored before OpenPanelID, so it is already set when the panel opens.
		GameMain.Instance.dataPool.mGuildManager.mGuildModel.curSelectmodel = this.guildResWarInfo;
		GameTools.OpenPanelID (PANEL_ID.Guild_Res_War_Info_Panel);
	}
}
