/*
 * Shows the before-and-after values of four attributes of a soul. The caller must set inithP
 * through inithP4 and soul before the panel is enabled, since OnEnable builds the view
 * immediately. The old values are formatted through text ids 3103, 3104, 3105 and 3102, in the
 * order hp, attack, defense and light resist. The new values are entries 7 to 10 of
 * DataPool.getHeroAttribute(soul.id, true). Clicking the "zezhao" object hides the panel.
 */
using UnityEngine;
using CyraNia.Resource;

/// <summary>
/// 神像生命 攻击 防御 光抗性
/// </summary>
public class ReformConfirmResult : PanelUnit
{
	public int inithP;
	public int inithP2;
	public int inithP3;
	public int inithP4;
	public com.torlebex.xxjn.proto.CacheSoul soul;
	public GameObject zezhao;
	public UILabel initHp;
	public UILabel curHp;
	public UILabel initAtk;
	public UILabel curAtk;
	public UILabel initDef;
	public UILabel curDef;
	public UILabel initLightResist;
	public UILabel curLightResist;

	public override void InitWidget()
	{
		zezhao = mRoot.transform.Find("zezhao").gameObject;
		UIEventListener.Get(zezhao).onClick += BtnClick;

		this.initHp = mRoot.transform.Find("Sprite/GameObject/shengmingText").gameObject.GetComponent<UILabel>();
		this.curHp = mRoot.transform.Find("Sprite/GameObject/shengmingText/number").gameObject.GetComponent<UILabel>();
		this.initAtk = mRoot.transform.Find("Sprite/GameObject/gongjiText").gameObject.GetComponent<UILabel>();
		this.curAtk = mRoot.transform.Find("Sprite/GameObject/gongjiText/number").gameObject.GetComponent<UILabel>();
		this.initDef = mRoot.transform.Find("Sprite/GameObject/fangyuText").gameObject.GetComponent<UILabel>();
		this.curDef = mRoot.transform.Find("Sprite/GameObject/fangyuText/number").gameObject.GetComponent<UILabel>();
		this.initLightResist = mRoot.transform.Find("Sprite/GameObject/light_resist_Text").gameObject.GetComponent<UILabel>();
		this.curLightResist = mRoot.transform.Find("Sprite/GameObject/light_resist_Text/number").gameObject.GetComponent<UILabel>();
	}

	public override void OnEnable()
	{
		InitView();
	}

	/// <summary>
	/// Only a click on the object named "zezhao" hides the panel; any other name is ignored.
	/// </summary>
	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "zezhao":
				Hide();
				break;
		}
	}

	/// <summary>
	/// 初始化信息
	/// </summary>
	public void InitView()
	{
		initHp.text = GameTools.GetErrCodeText(3103, inithP.ToString());
		initAtk.text = GameTools.GetErrCodeText(3104, inithP2.ToString());
		initDef.text = GameTools.GetErrCodeText(3105, inithP3.ToString());
		initLightResist.text = GameTools.GetErrCodeText(3102, inithP4.ToString());
		// getHeroAttribute is called once per label, so each new value is read fresh when the view
		// is built.
		curHp.text = GameTools.GetArrStringToString("  \u007F" + DataPool.Instance.getHeroAttribute(soul.id, true)[7]);
		curAtk.text = GameTools.GetArrStringToString("  \u007F" + DataPool.Instance.getHeroAttribute(soul.id, true)[8]);
		curDef.text = GameTools.GetArrStringToString("  \u007F" + DataPool.Instance.getHeroAttribute(soul.id, true)[9]);
		curLightResist.text = GameTools.GetArrStringToString("  \u007F" + DataPool.Instance.getHeroAttribute(soul.id, true)[10]);
	}

}
