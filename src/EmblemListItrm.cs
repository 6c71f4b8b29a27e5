/*
 * Shows one guild emblem config entry in a list. InitModel stores a CfgUnionEmblemVo and draws its
 * name, icon and lock or in-use mark. Click shows a tip while locked; otherwise, when the emblem
 * panel is hidden and the create-guild panel is visible, it writes this emblem's id into the
 * create-guild panel.
 */
using UnityEngine;

public class EmblemListItrm : DragItemPanel {
	public CfgUnionEmblemVo model;
	public UILabel nameLab;
	public UILabel conditionLab;
	public UISprite usingSpr;
	public UISprite lockSpr;
	public UI2DSprite icon;
	/// <summary>
	/// InitView and Click both branch on this flag.
	/// </summary>
	private bool isLock = true;
	void Start () {
		UIEventListener.Get(gameObject).onClick += Click;
	}	
	public override void InitModel(object curargs)
	{
		this.model = (CfgUnionEmblemVo)curargs;
		InitView();
	}
	public void Click(GameObject goObj)
	{
		if (isLock) 
		{
			SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2003),0);
		}
		else
		{
			GuildEmblemPanel emblemPanel = SceneMgr.Instance.current.panels[PANEL_ID.Guild_Emblem_Panel] as GuildEmblemPanel;
			// When the emblem panel is visible the click has no effect, and only the create-guild
			// panel ever receives the id.
			if(emblemPanel.isVisable)
			{
			}
			else
			{
				// 公会创建面板 公会icon
				CreateGuildPanel emblemPanel2 = SceneMgr.Instance.current.panels[PANEL_ID.Guild_Create_Panel] as CreateGuildPanel;
				if(emblemPanel2.isVisable)
				{
					emblemPanel2.emblemId = model.id;
				}
			}
		}
	}
	public void InitView()
	{
		nameLab.text = model.name;
		GameTools.ShowGuildEmblemIcon(icon,model.icon.ToString());
		// Both marks are hidden first, so an item shown again does not keep a mark from its
		// previous model.
		lockSpr.gameObject.SetActive(false);
		usingSpr.gameObject.SetActive(false);
		if (isLock) {
			lockSpr.gameObject.SetActive(true);
		} else {
			// The in-use mark appears only when the player's guild emblem_id matches this entry's
			// id.
			if(GameMain.Instance.dataPool.mGuildManager.mGuildModel.mineGuildInfo.emblem_id == model.id)
			{
				usingSpr.gameObject.SetActive(true);
			}
		}
	}
}
