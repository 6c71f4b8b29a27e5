/*
 * Lists one guild from a SimpleUnionUnit and sends apply or join requests for it. InitModel stores
 * the unit, hooks applyBtn and joinBtn to BtnClick and calls InitView. InitView fills the labels
 * and then picks which button or label to show, first from the player's union_id and then from the
 * unit's state. BtnClick tells the two buttons apart by GameObject name and sends the request
 * through GGameMsgProcess.
 */
using UnityEngine;
using Core;
public class guildVo{
	public com.torlebex.xxjn.proto.SimpleUnionUnit unit;
}
public class GuildListItem : DragItemPanel {
	public com.torlebex.xxjn.proto.SimpleUnionUnit model;
	public UILabel guildNameLab;
	public UILabel ateventNameLab;
	public UILabel levelLab;
	public UILabel personNumLab;
	public UILabel zhanliLab;
	public UILabel showLab;
	public UIButton applyBtn;
	public UIButton alreadyApplyBtn;
	public UIButton joinBtn;
	void Start () {
	}	
	public override void InitModel (object curargs)
	{
		this.model = (com.torlebex.xxjn.proto.SimpleUnionUnit)curargs;
		UIEventListener.Get(applyBtn.gameObject).onClick += BtnClick;
		UIEventListener.Get(joinBtn.gameObject).onClick += BtnClick;
		InitView();
	}
	protected  void BtnClick(GameObject goObj)
	{
		// The cases match the GameObject names "shenqing" and "join", so a button whose object has
		// another name sends nothing.
		switch (goObj.name) {
		case "shenqing":
			// An application is sent only while member_num is below member_maxNum; at 30 of 30,
			// for example, tip 7001 is shown instead.
			if(model.member_num < model.member_maxNum)
				GGameMsgProcess.GetInstance().SendApplyMessage(model.id,true,0);
			else
				SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(7001),0);
			break;
		case "join":
			// A direct join passes the unit's message_id as the third argument, where an
			// application passes 0.
			GGameMsgProcess.GetInstance().SendApplyMessage(model.id,true,model.message_id);
			break;
		}
	}
	public  void InitView()
	{
		guildNameLab.text = model.name.ToString();
		levelLab.text = model.level.ToString();
		personNumLab.text = model.member_num.ToString();
		zhanliLab.text = model.battle_power.ToString();
		// This overwrites the plain count above with "member_num/member_maxNum", for example
		// "12/30".
		personNumLab.text = GameTools.GetArrStringToString(new string[]{model.member_num.ToString(),"/",model.member_maxNum.ToString()});
		ateventNameLab.text = model.owner_name; 
		// Any nonzero union_id means the player is already in a guild, and all four controls are
		// hidden.
		int status = GameMain.Instance.dataPool.roleInfo.union_id==0?0:1;
		if( status != 0 ) { // 已经在 工会了
			applyBtn.gameObject.SetActive(false);
			alreadyApplyBtn.gameObject.SetActive(false);
			showLab.gameObject.SetActive(false);
			joinBtn.gameObject.SetActive(false);
		} else {
			switch(model.state)
			{
			case 1://1-可申请
				applyBtn.gameObject.SetActive(true);
				alreadyApplyBtn.gameObject.SetActive(false);
				showLab.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				break;
			case 2://2-已申请
				applyBtn.gameObject.SetActive(false);
				alreadyApplyBtn.gameObject.SetActive(true);
				showLab.gameObject.SetActive(false);
				joinBtn.gameObject.SetActive(false);
				break;
			case 3://3-角色等级不足
				applyBtn.gameObject.SetActive(false);
				alreadyApplyBtn.gameObject.SetActive(false);
				// The level requirement text is filled from limit_level, but showLab's active
				// state is left as it was.
				showLab.text = GameTools.GetErrCodeText(8120,new string[]{model.limit_level.ToString()+string.Empty});
				joinBtn.gameObject.SetActive(false);
				break;
			case 4://4-直接可加入
				applyBtn.gameObject.SetActive(false);
				alreadyApplyBtn.gameObject.SetActive(false);
				showLab.text = string.Empty;
				joinBtn.gameObject.SetActive(true);
				break;
			case 5://5-代表不可加入
				break;
			}
		}
	}
}
