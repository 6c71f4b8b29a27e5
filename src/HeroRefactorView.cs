/*
 * Runs the refactor screen for the soul held in HeroDetailModel. It shows each attribute's allowed
 * roll range, the pending rolled gain, the total gain already kept, the costs and the remaining
 * uses. Each OnEnable registers server listeners and rebuilds from DataPool, and OnDisable removes
 * them. Buttons send a prepared-roll request, a per-attribute or random refactor request, or a
 * reset request, all keyed by the cached soul's id. Each response handler calls InitData before
 * InitView, so the labels follow whatever DataPool then holds, and whether any of the four
 * prepared values is nonzero switches the random button, tip text and attribute animations.
 */
using DG.Tweening;
using UnityEngine;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using System.IO;


/// <summary>
/// <para>文件名：HeroRefactorView.cs</para> 
/// <para>文件描述：魂灵重塑界面</para> 
/// <para>创建时间：2016年7月22日</para> 
/// </summary>
/// <remarks>版本：V1.0</remarks> 
public class HeroRefactorView : MonoBehaviour 
{
	#region 外部控件
	//重置
	public GameObject     btnResetBtn;
	//重塑
	public GameObject     btnRefactoringBtn;
	//一键提升
	public GameObject     btnRandomUpBtn;
	//生命
	public GameObject     btnLifeUpNum;
    //攻击
	public GameObject     btnActUpNum;
	//防御
    public GameObject     btnDefUpNum;
	//光抗
	public GameObject     btnLightDefUpNum;
	//生命增加数量
	public UILabel labLeftNum;
	//攻击增加数量
	public UILabel labAttackNum;
	//防御增加数量
	public UILabel labDefenseNum;
	//光抗增加数量
	public UILabel labLightResistanceNum;
	//生命增加数量
	public UILabel labLeftAddNum;
	//攻击增加数量
	public UILabel labAttackAddNum;
	//防御增加数量
	public UILabel labDefenseAddNum;
	//光抗增加数量
	public UILabel labLightResistanceAddNum;
	//生命范围
	public UILabel labLeftRange;
	//攻击范围
	public UILabel labAttackRange;
	//防御范围
	public UILabel labDefenseRange;
	//光抗范围
    public UILabel labLightResistanceRange;
	//金币消耗
	public UILabel labCostGoldNum;

	/// <summary>
	/// Shows the diamond value from the current config row and is visible only while a roll is
	/// pending.
	/// </summary>
	public UILabel labTipsText;
	//碎片消耗
	public UILabel labCostSuiPianNum;
	//钻石消耗
    public UILabel labCostDiamondNum;
	//剩余重塑次数
	public UILabel labRefactorSurplusNum;
	//战斗力
	public UILabel labZhanDouLi;
    //重塑按钮动画
	public GameObject animRefactorBtn;
	//属性增加按钮动画
	public GameObject[] animAttribute;
	//重塑前按钮动画
	public GameObject[] animAttributeClose;
	//魂灵出售入口
	public GameObject btnSoulDraw;
	#endregion
	#region 内部变量
	 //魂灵重塑配置表
	 private  Cfg_Refactoring_Attribute cfgRefactoringAttribute;
	 //剩余重塑次数
	 private  uint soulRefactorSurplusNum;
	 //魂灵信息
	 private  CacheSoul cacheSoul;
	//当前重塑的生命增加值
	 private  int leftAddNum = 0;
	 //当前重塑的攻击增加值
	 private  int attackAddNum = 0;
	 //当前重塑的防御增加值
	 private  int defenseAddNum = 0;
	 //当前重塑的光抗增加值
	 private  int lightResistanceAddNum = 0;
		 
     #endregion
    #region 初始化	
    //魂灵详细信息model
	 private  HeroDetailModel heroModel=>AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel;
	  //注册按钮点击事件
	 private  void Awake()
	 {
		 // Clicks are registered once in Awake, while server listeners follow enable and disable,
		 // so responses are handled only while the panel is active.
		 UIEventListener.Get(btnResetBtn).onClick	         += BtnOnClick;
		 UIEventListener.Get(btnRefactoringBtn).onClick	     += BtnOnClick;
		 UIEventListener.Get(btnRandomUpBtn).onClick	     += BtnOnClick;
		 UIEventListener.Get(btnLifeUpNum).onClick	         += BtnOnClick;
		 UIEventListener.Get(btnActUpNum ).onClick           += BtnOnClick;
		 UIEventListener.Get(btnDefUpNum).onClick	         += BtnOnClick;
		 UIEventListener.Get(btnLightDefUpNum).onClick	     += BtnOnClick;
		 UIEventListener.Get(btnSoulDraw).onClick	         += BtnOnClick;
	 }
	 //是否开启临听事件
	 private  void OnEnable()
	 {
		 OnAddListener();	
		 InitData();
		 InitView();
	 }		
     
	 //关闭临听
	 private  void OnDisable()
	 {
		 OnRemoveListener();
	 }		
     //注册服务器响应事件
	 private  void OnAddListener()
	 {
	     // Each enable adds these again, so the removals in OnRemoveListener must mirror this list
	     // exactly.
	     GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REFACTOR_PREPARED, OnResponseRefactorPrepared);
         GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REFACTOR, OnResponseRefactor);
		 GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_REFACTOR_RESET, OnResponseRefactorReset);
	 }		
     //关闭服务器响应事件
	 private  void OnRemoveListener()
	 {
	     GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_REFACTOR_PREPARED, OnResponseRefactorPrepared);
         GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_REFACTOR, OnResponseRefactor);
		 GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_REFACTOR_RESET, OnResponseRefactorReset);
	 }
	 //初始化界面数据
	 private  void InitData()
	 {
	     // The soul record is re-read from DataPool on every refresh rather than taken from the
	     // model.
	     cacheSoul = Singleton<DataPool>.Instance.herosDic[heroModel.soul.id];
		 // Uses the row after the current count, refactor_num + 1, until refactor_num reaches the
		 // pool's entry count, and then keeps refactor_num. With 10 entries, refactor_num 3 uses
		 // row 4 and refactor_num 10 uses row 10.
		 if (cacheSoul.refactor_num >= Singleton<StaticDataPool>.Instance.configRefactoringAttributePool._datapool.Count)
		 {
		    cfgRefactoringAttribute = Singleton<StaticDataPool>.Instance.configRefactoringAttributePool.GetCfgRefactoringAttributeVo(cacheSoul.refactor_num);
		 }
		 else
		 {
		    cfgRefactoringAttribute = Singleton<StaticDataPool>.Instance.configRefactoringAttributePool.GetCfgRefactoringAttributeVo(cacheSoul.refactor_num + 1);
		 }
	     // The four prepared values loaded here drive IsClickRefactorBtn and the colored gain
	     // labels.
	     soulRefactorSurplusNum =GameTools.GetSoulRefactorSurplusNum(cacheSoul);		 
		 leftAddNum       = cacheSoul.refactor_hp_prepared;
		 attackAddNum     = cacheSoul.refactor_atk_prepared;
		 defenseAddNum    = cacheSoul.refactor_def_prepared;
		 lightResistanceAddNum = cacheSoul.refactor_light_resist_prepared;
	 }
	 //初始化界面显示
	 private  void InitView()
	 {
		 InitLabel();
		 InitBtn();
		 // Battle power is recalculated on every refresh and formatted into text 503.
		 labZhanDouLi.text = GameTools.GetErrCodeText(503, Formula.GetSoulBattlePower(cacheSoul.id).ToString());
		 // IsClickRefactorBtn reads the values InitData just loaded, so InitData must run before
		 // this.
		 labTipsText.gameObject.SetActive(IsClickRefactorBtn());	
		 InitAnimator(IsClickRefactorBtn());
	 }
	 //初始化界面文本
	 private  void InitLabel()
	 {
	     InitRangeLabel();
		 InitAddLabel();
		 InitTotalAddLabel();
		 // Builds "[b]" followed by the config row's diamond value.
		 labTipsText.text = GameTools.GetArrStringToString("[b]", cfgRefactoringAttribute.diamond.ToString());
		 labCostGoldNum.text = cfgRefactoringAttribute.gold.ToString();
		 // Fragment and diamond costs are fixed client constants, while the gold cost above comes
		 // from the current config row.
		 labCostSuiPianNum.text = GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_COST_FRAGMENT).ToString();
		 labCostDiamondNum.text = GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_COST_DIAMOND).ToString();
	     labRefactorSurplusNum.text =soulRefactorSurplusNum.ToString();	
	 }
	 //初始化界面属性范围文本
	 private  void InitRangeLabel()
	 {
		 labLeftRange.text = GameTools.GetArrStringToString(cfgRefactoringAttribute.health_min.ToString(), "~", cfgRefactoringAttribute.health_max.ToString());	
		 labAttackRange.text = GameTools.GetArrStringToString(cfgRefactoringAttribute.attack_min.ToString(), "~", cfgRefactoringAttribute.attack_max.ToString());
		 labDefenseRange.text = GameTools.GetArrStringToString(cfgRefactoringAttribute.defense_min.ToString(), "~", cfgRefactoringAttribute.defense_max.ToString());
	     labLightResistanceRange.text = GameTools.GetArrStringToString(cfgRefactoringAttribute.light_def_min.ToString(), "~", cfgRefactoringAttribute.light_def_max.ToString());
	 }
	 //初始化界面属性增加数量文本
	 private  void InitAddLabel()
	 {
	     // Each gain is colored against its own config range, passing max before min to match
	     // SetAttributeAddColor's parameter order.
	     labLeftAddNum.text =SetAttributeAddColor(leftAddNum,cfgRefactoringAttribute.health_max,cfgRefactoringAttribute.health_min);
         labAttackAddNum.text =SetAttributeAddColor(attackAddNum,cfgRefactoringAttribute.attack_max,cfgRefactoringAttribute.attack_min);
         labDefenseAddNum.text =SetAttributeAddColor(defenseAddNum,cfgRefactoringAttribute.defense_max,cfgRefactoringAttribute.defense_min);
		 labLightResistanceAddNum.text =SetAttributeAddColor(lightResistanceAddNum,cfgRefactoringAttribute.light_def_max,cfgRefactoringAttribute.light_def_min);
	 }	 
     //初始化界面属性累计增加数量文本
	 private  void InitTotalAddLabel()
	 { 	         
	     // Indexes 0 to 3 hold life, attack, defense and light resistance, the same order as the
	     // labels. Totals of zero or below show as "0", and others are rounded to whole numbers,
	     // so 12.6 shows as 13.
	     double[] attriBute = Singleton<DataPool>.Instance.getHeroRefactorAttribute(cacheSoul.id, false);
		 labLeftNum.text = GameTools.GetArrStringToString("[00ffff] + ", attriBute[0] > 0? attriBute[0].ToString("f0") : "0", "[-]");
	     labAttackNum.text =GameTools.GetArrStringToString("[00ffff] + ", attriBute[1] > 0? attriBute[1].ToString("f0") : "0", "[-]");
	     labDefenseNum.text =GameTools.GetArrStringToString("[00ffff] + ", attriBute[2] > 0? attriBute[2].ToString("f0") : "0", "[-]");
		 labLightResistanceNum.text =GameTools.GetArrStringToString("[00ffff] + ", attriBute[3] > 0? attriBute[3].ToString("f0") : "0", "[-]");
	 }
       //初始化界面按钮
	  private  void InitBtn()
	  {
		  animRefactorBtn.SetActive(false);
	      // soulRefactorSurplusNum is unsigned, so this branch runs only at zero: the button turns
	      // gray and its animation stays off.
	      if (soulRefactorSurplusNum <= 0)
		  {
		    btnRefactoringBtn.GetComponent<UISprite>().color = Color.gray;
		  }
		  else
		  {
		     btnRefactoringBtn.GetComponent<UISprite>().color = Color.white;
                animRefactorBtn.SetActive(true);
		  } 
		  
	      // The random raise button appears only while a roll is pending.
	      btnRandomUpBtn.SetActive(IsClickRefactorBtn());
	  }	
	  //初始化界面动态效果显示
	  private  void InitAnimator(bool flag)
	  {
		  // A true flag turns on the gain animations and turns off the closed ones; false does the
		  // reverse.
		  for (int i = 0; i < animAttribute.Length; i++)
		  {
		     animAttribute[i].SetActive(flag);
		  }
		  for (int i = 0; i < animAttributeClose.Length; i++)
		  {
		     animAttributeClose[i].SetActive(!flag);
		  }
	  }	  
	  //是否已成功点击重塑按钮
	  private  bool IsClickRefactorBtn()
	  {
	     // Any nonzero prepared value counts as a pending roll, including a negative one.
	     if (0 == leftAddNum && 0 == attackAddNum && 0 == defenseAddNum && 0 == lightResistanceAddNum)
		 {
		   return false;
		 }
		 return true;
	  }
	  //设置属性增加数量文本颜色
	  private  string SetAttributeAddColor(int attributeAddNum,int maxAddNum,int minAddNum )
	  {
	        // Gains of zero or below, or outside the configured range, show as a white 0 before
	        // any band is worked out.
	        if (0>=attributeAddNum ||maxAddNum<attributeAddNum ||minAddNum>attributeAddNum)
			{
			   return "[ffffff]0[-]";
			}
			string labAttributeColor = string.Empty;
			// The range is split into equal bands to choose a quality color. For example, min 0,
			// max 100 and 5 bands give a band width of 20, so a value of 45 gives index 2 + 1 = 3.
			// A value equal to max gives index 5 and keeps it as 5. If the range is smaller than
			// the band count, the width is raised to 1.
			int attributeMark=Mathf.Max(1,(maxAddNum-minAddNum)/SystemDataContant.maxColorSoulRefactorAttribute);
			int resultIndex=(attributeAddNum-minAddNum)/attributeMark;
			resultIndex=resultIndex+ ((resultIndex==SystemDataContant.maxColorSoulRefactorAttribute)?0:1);
			// The band index is read as a QualityType, and each of the five named cases wraps the
			// number in its color tag.
			switch ((QualityType)resultIndex)
			{
			case QualityType.WHITE:
				 labAttributeColor = GameTools.GetArrStringToString("[ffffff]",attributeAddNum.ToString(), "[-]");
				break;
			case QualityType.GREEN:
				 labAttributeColor = GameTools.GetArrStringToString("[00C800]",attributeAddNum.ToString(),"[-]");
				break;
            case QualityType.BLUE:
				 labAttributeColor = GameTools.GetArrStringToString("[00C8FF]",attributeAddNum.ToString(),"[-]");
				break;
			case QualityType.VIOLET:
				 labAttributeColor = GameTools.GetArrStringToString("[C800C8]",attributeAddNum.ToString(), "[-]");
				break;
			case QualityType.GOLD:
				 labAttributeColor = GameTools.GetArrStringToString("[FF8000]",attributeAddNum.ToString(), "[-]");
				break;			
			}
			return  labAttributeColor;
	  }	
    #endregion
	#region 点击按键事件
	//按钮点击事件
	private  void BtnOnClick(GameObject go)
	{
		// Each case string must match a button's object name; names with no case are ignored.
		switch (go.name)
		{
		   case "resetingBtn":
			   // Reset is offered only when some kept total exists. The confirmation shows the
			   // reset diamond cost and answers Yes through ResetCallBackYes.
			   if (IsRefactorBefore())
			   {
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3190, GameTools.GetConstForClientValue(ConstForClient.RESET_HERO_REFACTOR_COST_DIAMOND).ToString()),ResetCallBackYes);
			   }
			   else
			   {
			        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3189));
			   }		     
                break;	
		    //重塑属性按钮
		   case "refactoringBtn":
		        // The checks run in order: level, remaining uses, then diamonds. Only when all
		        // pass is the prepared-roll request sent.
		        if (cacheSoul.level < GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_LEVEL))
				{
				  Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3110, GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_LEVEL).ToString()));
				  return;
				}
			    if (soulRefactorSurplusNum <= 0)
				{
					// At zero remaining uses, a refactor count equal to the pool size gets text
					// 3118. Otherwise the tip gives the level needed as row id times the level
					// constant, so id 3 with a constant of 20 gives 60.
					if (cacheSoul.refactor_num == Singleton<StaticDataPool>.Instance.configRefactoringAttributePool._datapool.Count)
					{
				       Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3118));
					}
					else
					{
			           Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3110, (cfgRefactoringAttribute.id*GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_LEVEL)).ToString()));
					}
					return;
				}
				// The diamond check uses SOUL_REFACTOR_COST_DIAMOND, the same constant shown in
				// labCostDiamondNum.
				if (Singleton<DataPool>.Instance.roleInfo.diamond < GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_COST_DIAMOND))
				{
				   Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(10, ""), GameTools.buyDiamond);
				   return;
				}
				SendRefactorPrepared();		
				break;	
		    //一键提升属性		
			case "randomUpBtn":
				// Only the random raise checks gold on the client, against the current row's gold
				// cost; the single-attribute raises send at once.
				if (Singleton<DataPool>.Instance.roleInfo.gold < cfgRefactoringAttribute.gold)
				{
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(15, ""), GameTools.BuyGold);
					return;
				}				
		       SendRefactor(SoulRefactorAttributeType.Refactor_Random);
		       break;	
		   //提升重塑生命	
		   case "lifeUpNum":
		       SendRefactor(SoulRefactorAttributeType.Refactor_Left);
		       break;	
		   //提升重塑攻击	
		   case "atcUpNum":
		        SendRefactor(SoulRefactorAttributeType.Refactor_Attack);
		        break;	
		   //提升重塑防御		
		   case "defUpNum":
		       SendRefactor(SoulRefactorAttributeType.Refactor_Defense);
		       break;	
		   //提升重塑光抗		
		   case "lightDefUpNum":
		        SendRefactor(SoulRefactorAttributeType.Refactor_Light_Resistance);
		        break;
		   case "piecesIcon":
				ShowSoulDrawTips();
				break;		        	
		}
	}	

    void ShowSoulDrawTips()
	{
		// The tip shows the item whose id is a client constant, with an empty name color and no
		// icon name.
		int itemId = GameTools.GetConstForClientValue(ConstForClient.SOUL_REFACTOR_DRAW_ITEM_ID);
		var itemVO = Singleton<DataPool>.Instance.getItemVo(itemId);
		var name = itemVO.name;
		var nameColor = "";
		var context = itemVO.desc;
		var iconName = null as string;
		var quality = itemVO.quality;
		Singleton<SceneMgr>.Instance.CreateItemTipPanel(name,nameColor,context,iconName,itemId,quality,TipsType.item,"","");
	}

	#endregion
	#region 重塑属性操作
	
	//发送重塑属性请求
	private  void SendRefactor(SoulRefactorAttributeType soulRefactorType)
	{
	     // Each refactor request carries only the soul's database id and the chosen attribute type
	     // as an int.
	     RefactorPacket refactorPacket= new RefactorPacket();
		 refactorPacket.data.soulDbId = cacheSoul.id;
		 refactorPacket.data.type = (int)soulRefactorType;	
	     GameMain.Instance.Send(refactorPacket);	   
	}
	 //接受服务器返回重塑属性请求
	private  void OnResponseRefactor(object param)
	{
	    byte[] data = (byte[])param;
		var stream = new MemoryStream(data);
		// The response is a protobuf-net RefactorResponse read from the raw bytes passed by the
		// event.
		var result = Serializer.Deserialize<RefactorResponse>(stream);
		// Runs before InitData, so the tip reports the prepared values loaded before this
		// response, not the refreshed ones.
		ShowTipsByRefactorFinish(result.type);
		InitData();	
		InitView();
	} 	
	//根据服务器返回值显示相应提示信息
	private  void ShowTipsByRefactorFinish(int refactorType)
	{
	    switch ((SoulRefactorAttributeType)refactorType)
		{
	    // A random raise shows no tip; each single attribute shows its own text with its matching
	    // pending value.
	    case SoulRefactorAttributeType.Refactor_Random:
		break;
	    case SoulRefactorAttributeType.Refactor_Left:
		     Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3111, leftAddNum.ToString()));
		    break;
	    case SoulRefactorAttributeType.Refactor_Attack:
		     Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3112, attackAddNum.ToString()));
		    break;	
	     case SoulRefactorAttributeType.Refactor_Defense:
		     Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3113, defenseAddNum.ToString()));
		    break;
	     case SoulRefactorAttributeType.Refactor_Light_Resistance:
		     Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3114, lightResistanceAddNum.ToString()));
		    break;
		}	  		
	}	
    #endregion
	#region 保存重塑属性
	//保存重塑属性
	private  void SendRefactorPrepared()
	{ 
	     // Carries only the soul id; the response handler does not read any payload.
	     RefactorPreparedPacket refactorPacket= new RefactorPreparedPacket();
		 refactorPacket.data.soulDbId = cacheSoul.id;
	     GameMain.Instance.Send(refactorPacket);	   	
	}
	//接受保存重塑属性请求
	private  void OnResponseRefactorPrepared(object param)
	{
		// InitView calls InitAnimator again with the refreshed pending state, so that later call
		// decides what stays visible.
		InitAnimator(false);
		InitData();	
		InitView();
	}
	//是否已有重塑属性
	private  bool IsRefactorBefore()
	{
		// Checks kept totals rather than pending values, so a pending roll alone does not make
		// reset available.
		double[] attriBute = Singleton<DataPool>.Instance.getHeroRefactorAttribute(cacheSoul.id, false);
	    return (attriBute[0] > 0 || attriBute[1] > 0 || attriBute[2] > 0 || attriBute[3] > 0);
	}
	#endregion
	#region 重置操作
	
	//是的
	void ResetCallBackYes(System.Object obj)
	{
	    // Diamonds are checked again at confirmation time against the reset cost; a shortfall
	    // opens the buy-diamond prompt instead of sending.
	    if (Singleton<DataPool>.Instance.roleInfo.diamond<GameTools.GetConstForClientValue(ConstForClient.RESET_HERO_REFACTOR_COST_DIAMOND))
	    {
				Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039, ""), GameTools.buyDiamond);
				return;				
	    }	
		SendRefactorReset();
	}	
	
	//发起重置属性请求
	private  void SendRefactorReset()
	{
	    RefactorResetPacket refactorPacket= new RefactorResetPacket();
		refactorPacket.data.soulDbId = cacheSoul.id;
	    GameMain.Instance.Send(refactorPacket);	   	
	}
	//接受重置属性请求
	private  void OnResponseRefactorReset(object param)
	{
	    byte[] data = (byte[])param;
		var stream = new MemoryStream(data);
		var result = Serializer.Deserialize<RefactorResetResponse>(stream);
		// Only result 0 shows the success tip and refreshes; any other result leaves the view
		// unchanged and shows no message.
		if ((int)result.result == 0)
		{
		   Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3191));
		   InitData();	
		   InitView();
		}		              	
	}		
	#endregion
}
