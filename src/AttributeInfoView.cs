/*
 * Shows the current hero's base attributes with equipment and refactor bonuses as coloured
 * additions, four growth values, and a tip describing the hero's normal attack type. Create
 * rebuilds all labels; it runs on enable and again after each strengthen or remould response while
 * the view is active. The tip panel is hidden on each rebuild and toggled by the tip button.
 */
using UnityEngine;
using com.torlebex.xxjn;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using Core;
public class AttributeInfoView : MonoBehaviour {

	public UILabel hp_grow;
	public UILabel atk_grow;
	public UILabel def_grow;
	public UILabel light_resist_grow;
	
	public UILabel hp;
	public UILabel atk;
	public UILabel def;
	public UILabel light_resist;
	public UILabel baoji;
	public UILabel shanbi;
	public UILabel shecheng;
	public UILabel moveSpeed;
	public UILabel atkSpeed;
	public UILabel baojiRate;
	
	//普通攻击提示信息
	public UILabel attackAttrNameLabel;
	public UILabel attackAttrDescLabel;
    public UIPanel attackAttrTipPanel;
    public GameObject attackAttrTipBtn;
	private bool attackAttrFlag = false;
	
	public HeroDetailModel heroModel { get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; } }
	/// <summary>
	/// Reads through heroModel on each access, so it follows whichever hero the shared model
	/// currently holds.
	/// </summary>
	public CacheSoul soul { get { return heroModel.soul; } }
	
	void Awake()
	{
		if(attackAttrTipBtn)
		{
			// Assigned with =, which replaces any click handler already on the button.
			UIEventListener.Get(attackAttrTipBtn).onClick = OnBtnClickAttackAttrTip;
		}
	}
	
	void OnEnable()
	{
		Create();
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_STRENGSOUL, resp_upgradeSoul);
		GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REMOULDSOUL, resp_reformSoul);
	}
	
	void OnDisable()
	{
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_STRENGSOUL, resp_upgradeSoul);
		GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_REMOULDSOUL, resp_reformSoul);
	}

	private void resp_upgradeSoul( object obj )
	{
		Create();
	}
	
	private void resp_reformSoul( object obj )
	{
		Create();
	}
	
	public void Create () 
	{
		// Unity's object bool check: the tip texts are filled only when a tip button is assigned,
		// and the tip starts hidden after each rebuild.
		if(attackAttrTipBtn)
		{
			attackAttrTipPanel.enabled = false;
		
			ConfigHeroVo configSoul = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(soul.soulId);
			// damage_type 1 selects one pair of text codes; any other value selects the second
			// pair.
			if (configSoul.damage_type == 1)
			{
                attackAttrNameLabel.text = GameTools.GetErrCodeText(4017);
                attackAttrDescLabel.text = GameTools.GetErrCodeText(4018);
			}
			else
			{
                attackAttrNameLabel.text = GameTools.GetErrCodeText(4019);
                attackAttrDescLabel.text = GameTools.GetErrCodeText(4020);
			}
		}
		
		// The three arrays use different index layouts. doubleOld holds base values, with hp, atk
		// and def at 0 to 2 and light resist at 11. doubleEquip and refactorOld hold their bonuses
		// in label order starting from 0.
		double[] doubleEquip = Singleton<DataPool>.Instance.getHeroEquipExternAttribute(soul.id, false);
		double[] doubleOld = Singleton<DataPool>.Instance.getHeroAttribute(soul.id, false);
		double[] refactorOld = Singleton<DataPool>.Instance.getHeroRefactorAttribute(soul.id, false);
		
		// Indices 7 to 10 of the growth-mode array give the four growth values; the array is
		// fetched again for each label.
		hp_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id,true)[7].ToString();
		atk_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id,true)[8].ToString();
		def_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id,true)[9].ToString();
		light_resist_grow.text = Singleton<DataPool>.Instance.getHeroAttribute(soul.id,true)[10].ToString();
		
		// A bonus shows only when it is above zero, rounded by f0, inside NGUI colour tags: green
		// for equipment, cyan for refactor. Example: base 1200, equipment 150.4 and refactor 0
		// give 1200[3bf003] + 150[-].
		hp.text = GameTools.GetArrStringToString(
			doubleOld[0] + "",
			doubleEquip[0] <= 0 ? "" : GameTools.GetArrStringToString("[3bf003] + ",doubleEquip[0].ToString("f0"),"[-]"),
			 refactorOld[0] <= 0 ? "" : GameTools.GetArrStringToString("[00ffff] + ",refactorOld[0].ToString("f0"),"[-]")
			);
		atk.text = GameTools.GetArrStringToString(
			doubleOld[1] + "",
			doubleEquip[1] <= 0 ? "" : GameTools.GetArrStringToString("[3bf003] + ",doubleEquip[1].ToString("f0"),"[-]"),
			 refactorOld[1] <= 0 ? "" : GameTools.GetArrStringToString("[00ffff] + ",refactorOld[1].ToString("f0"),"[-]")
			);
		def.text = GameTools.GetArrStringToString(
			doubleOld[2] + "",
			doubleEquip[2] <= 0 ? "" : GameTools.GetArrStringToString("[3bf003] + ",doubleEquip[2].ToString("f0"),"[-]"),
			refactorOld[2] <= 0 ? "" :  GameTools.GetArrStringToString("[00ffff] + ",refactorOld[2].ToString("f0"),"[-]")
			);
		light_resist.text = GameTools.GetArrStringToString(
			doubleOld[11] + "",
			doubleEquip[3] <= 0 ? "" : GameTools.GetArrStringToString("[3bf003] + ",doubleEquip[3].ToString("f0"),"[-]"),
			refactorOld[3] <= 0 ? "" : GameTools.GetArrStringToString("[00ffff] + ",refactorOld[3].ToString("f0"),"[-]")
			);
		// The remaining stats take only an equipment bonus and always end in a newline, whether or
		// not a bonus is shown.
		baoji.text = GameTools.GetArrStringToString(doubleOld[12] +"",doubleEquip[4] <= 0 ? "\n" : "[3bf003] + " + doubleEquip[4].ToString("f0") + "[-]\n");
		shanbi.text = GameTools.GetArrStringToString(doubleOld[13] + "",doubleEquip[5] <= 0 ? "\n" : "[3bf003] + " + doubleEquip[5].ToString("f0") + "[-]\n");
		shecheng.text = GameTools.GetArrStringToString(doubleOld[3] + "",doubleEquip[6] <= 0 ? "\n" : "[3bf003] + " + doubleEquip[6].ToString("f0") + "[-]\n");
		moveSpeed.text = GameTools.GetArrStringToString(doubleOld[4] + "",doubleEquip[7] <= 0 ? "\n" : "[3bf003] + " + doubleEquip[7].ToString("f0") + "[-]\n");
		// Attack speed is cast to int, dropping any fraction, unlike the other base values.
		atkSpeed.text = GameTools.GetArrStringToString( ( ((int)doubleOld[5]).ToString() ),doubleEquip[8] <= 0 ? "\n" : "[3bf003] + " + doubleEquip[8].ToString("f0") + "[-]\n");
		baojiRate.text = GameTools.GetArrStringToString((doubleOld[6] + ""),doubleEquip[9] <= 0 ? "\n" : "[3bf003] + " + doubleEquip[9].ToString("f0") + "[-]\n");
	}
	
	/// <summary>
	/// Shows the tip only while the given button is held down.
	/// </summary>
	public void OnAttackAttrTip(GameObject button, bool isPressed)
	{
		if (isPressed)
		{
			attackAttrTipPanel.enabled = true;
		}
		else
		{
			attackAttrTipPanel.enabled = false;
		}
	}
	
	private void OnBtnClickAttackAttrTip(GameObject go)
	{
		// Each click flips the flag and shows or hides the tip to match.
		attackAttrFlag = !attackAttrFlag;
		attackAttrTipPanel.enabled = attackAttrFlag;
	}
}
