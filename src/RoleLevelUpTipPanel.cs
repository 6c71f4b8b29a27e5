using UnityEngine;

/// <summary>
/// 玩家升级界面.
/// </summary>
public class RoleLevelUpTipPanel : MonoBehaviour {

	/// <summary>
	/// 等级旧的Label.
	/// </summary>
	public UILabel level_from;
	
	/// <summary>
	/// 等级新的Label.
	/// </summary>
	public UILabel level_to;
	
	/// <summary>
	/// 体力旧的Label.
	/// </summary>
	public UILabel energy_from;
	
	/// <summary>
	/// 体力新的Label.
	/// </summary>
	public UILabel energy_to;

	public GameObject soulNum;
	public UILabel soulNum_from;
	public UILabel soulNum_to;
	
	/// <summary>
	/// 等级面板.
	/// </summary>
	public GameObject levelPanel;
	
	/// <summary>
	/// 等级奖励容器.
	/// </summary>
	public UIGrid levelUpRewardGrid;
	
	/// <summary>
	/// 双按钮开启面板.
	/// </summary>
	public GameObject UnLockPanelTwoBtn;
	
	/// <summary>
	/// 单按钮开启面板.
	/// </summary>
	public GameObject UnLockPanelOneBtn;
	
	/// <summary>
	/// 描述.
	/// </summary>
	public UILabel oneBtnPanLabelTubiaoTip;
	
	/// <summary>
	/// 图标.
	/// </summary>
	public UISprite oneBtnPanSpriteTuBiaoTip;
	
	/// <summary>
	/// 级别.
	/// </summary>
	public UILabel oneBtnPanLabelLevelTip;
	
	/// <summary>
	/// 描述.
	/// </summary>
	public UILabel LabelTubiaoTip;
	
	/// <summary>
	/// 图标.
	/// </summary>
	public UISprite SpriteTuBiaoTip;
	
	/// <summary>
	/// 级别.
	/// </summary>
	public UILabel LabelLevelTip;
	
	/// <summary>
	/// 双按钮.
	/// </summary>
	public GameObject twoBtn;
	
	/// <summary>
	/// 单按钮.
	/// </summary>
	public GameObject oneBtn;
	
	/// <summary>
	/// 双按钮描述.
	/// </summary>
	public UILabel labelTwoUnlockLevel;
	
	/// <summary>
	/// 单按钮描述.
	/// </summary>
	public UILabel labelOneUnlockLevel;

	/// <summary>
	/// 旧等级.
	/// </summary>
	private int mOldLevel;
	
	/// <summary>
	/// 新等级.
	/// </summary>
	private int mNewLevel;
	
	/// <summary>
	/// 原始耐力.
	/// </summary>
	private int mInitEnergy;
	
	/// <summary>
	/// 新耐力.
	/// </summary>
	private int mNewEnergy;
	
	/// <summary>
	/// 1.视野2.返回.
	/// </summary>
	private int mEveryWhere;
	
	/// <summary>
	/// 解锁 数据.
	/// </summary>
	private StaticUnlockVo vo;
	

	/// <summary>
	/// 初始化界面.
	/// </summary>
	/// <param name="oldLevel">Old level.</param>
	/// <param name="newLevel">New level.</param>
	/// <param name="initEnergy">Init energy.</param>
	/// <param name="newEnergy">New energy.</param>
	/// <param name="everywhere">Everywhere.</param>
	public void InitView(int oldLevel, int newLevel, int initEnergy, int newEnergy, int everywhere)
	{
		mEveryWhere = everywhere;

		// All three sub panels start hidden. ShowLevelPanle then shows the level panel.
		levelPanel.SetActive(false);
		UnLockPanelOneBtn.SetActive(false);
		UnLockPanelTwoBtn.SetActive(false);

		mOldLevel = oldLevel;
		mNewLevel = newLevel;
		mInitEnergy = initEnergy;
		mNewEnergy = newEnergy;
		
		// vo is null when the new level unlocks nothing. Later methods check this to decide
		// whether to show a tip or close.
		vo = Singleton<StaticDataPool>.Instance.staticUnlockPool.GetUnLockShipTipVo (newLevel);

		PlatformManager.submitExtendData (SubmitExtendDataType.LevelUp);

		ShowLevelPanle ();
	}
	
	/// <summary>
	/// 显示升级面板.
	/// </summary>
	private void ShowLevelPanle()
	{
		levelPanel.SetActive (true);
		level_from.text = mOldLevel.ToString();
		level_to.text = mNewLevel.ToString ();
		
		energy_from.text = mInitEnergy.ToString ();
		energy_to.text = mNewEnergy.ToString ();

		// The soul limit row is shown only when the limit differs between the old and new level.
		if (Formula.GetCurSoulNumLimit (mOldLevel, Formula.CurSoulNumLimitType.getNumFromLevel) == Formula.GetCurSoulNumLimit (mNewLevel, Formula.CurSoulNumLimitType.getNumFromLevel)) {

			this.soulNum.SetActive (false);
		} else {
			soulNum_from.text = Formula.GetCurSoulNumLimit (mOldLevel, Formula.CurSoulNumLimitType.getNumFromLevel).ToString ();
			soulNum_to.text = Formula.GetCurSoulNumLimit (mNewLevel, Formula.CurSoulNumLimitType.getNumFromLevel).ToString ();
		}

		if (Singleton<DataPool>.Instance .roleLevelUpReward != null) {

			NGUITools.ShowCommonReward (levelUpRewardGrid, Singleton<DataPool>.Instance.roleLevelUpReward);

		} 
		// The pending reward is cleared so that it is shown only once.
		Singleton<DataPool>.Instance.roleLevelUpReward = null;


		// The level event is sent only for the two R2 platform types.
		if (PlatformManager.platform_type == PLATFORM_TYPE.PLATFORM_R2 || PlatformManager.platform_type == PLATFORM_TYPE.PLT_R2G_IOS) {
			R2Platform platform = PlatformManager.platform as R2Platform;
			if(platform != null){
				platform.AdjustEvent(mNewLevel);
			}
		}

	}
	
	/// <summary>
	/// 显示解锁面板.
	/// </summary>
	private void ShowUnlockPanel()
	{
		// Type 1 uses the one-button panel. Types 2 and 3 use the two-button panel with two or one
		// buttons. Other types show no panel.
		if (vo.type == 1) 
		{
			UnLockPanelOneBtn.SetActive(true);
			
			initUnlockOneButtonPanel();
			
		} else if(vo.type == 2) {
			UnLockPanelTwoBtn.SetActive(true);
			
			initNormalUnlockPanel(true);
			
		}else if(vo.type == 3) {
			UnLockPanelTwoBtn.SetActive(true);
			
			initNormalUnlockPanel(false);
			
		}
		
		if (labelOneUnlockLevel) {
			labelOneUnlockLevel.text = vo.name;
		}
		
		if (labelTwoUnlockLevel) {
			labelTwoUnlockLevel.text = vo.name;
		}
	}
	
	/// <summary>
	/// 单按钮开启UI数据设置
	/// </summary>
	private void initUnlockOneButtonPanel()
	{
		oneBtnPanLabelLevelTip.text = vo.desc;

		oneBtnPanLabelTubiaoTip.text = vo.name;
		
		oneBtnPanSpriteTuBiaoTip.spriteName = vo.icon;

		// The widget is first set to the native sprite size so that the aspect ratio is taken from
		// the atlas.
		UISpriteData spriteData = oneBtnPanSpriteTuBiaoTip.GetAtlasSprite();

		
		oneBtnPanSpriteTuBiaoTip.width = spriteData.width ;
		oneBtnPanSpriteTuBiaoTip.height = spriteData.height ;
		
		// The longer side is fixed at 180 and the other side follows the ratio, so 360x180 becomes
		// 180x90.
		if (oneBtnPanSpriteTuBiaoTip.width > oneBtnPanSpriteTuBiaoTip.height) {
			
			oneBtnPanSpriteTuBiaoTip.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			
			oneBtnPanSpriteTuBiaoTip.width = 180;  //ICON大小
			
			
		} else {
			
			oneBtnPanSpriteTuBiaoTip.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
			
			oneBtnPanSpriteTuBiaoTip.height = 180;
			
		}
		
	}
	
	/// <summary>
	/// 双按钮开启UI数据设置.
	/// </summary>
	/// <param name="isTwoBtn">If set to <c>true</c> is two button.</param>
	private void initNormalUnlockPanel(bool isTwoBtn)
	{
		LabelLevelTip.text = vo.desc;
		
		
		LabelTubiaoTip.text = vo.name;
		
		SpriteTuBiaoTip.spriteName = vo.icon;


		UISpriteData spriteData = SpriteTuBiaoTip.GetAtlasSprite();


		SpriteTuBiaoTip.width = spriteData.width ;
		SpriteTuBiaoTip.height = spriteData.height ;
		
		if (SpriteTuBiaoTip.width > SpriteTuBiaoTip.height) {
			
			SpriteTuBiaoTip.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			
			SpriteTuBiaoTip.width = 180;  //ICON大小
			
			
		} else {
			
			SpriteTuBiaoTip.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
			
			SpriteTuBiaoTip.height = 180;
			
		}
		
		// isTwoBtn picks which button row is visible.
		oneBtn.SetActive(!isTwoBtn);
		
		twoBtn.SetActive(isTwoBtn);
		
	}
	
	/// <summary>
	/// 关闭界面.
	/// </summary>
	public void OnQuit()
	{
		NGUITools.Destroy (this.gameObject);

	}
	
	/// <summary>
	/// 点击前往按钮.
	/// </summary>
	public void OnGo()
	{
		// Does nothing when there is no unlock tip.
		if (vo != null) {
		
			if (mEveryWhere == 0) {
			
				Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.gamsStart);

			} else {

				GameTools.CloseAllPanel();

			}
			
		}

	}
	
	/// <summary>
	/// 点击隐藏等级面板.
	/// </summary>
	public void OnBtnClickLevelPanle()
	{
		// With no unlock tip this click closes the screen. Otherwise it moves on to the unlock
		// panel.
		if (vo != null) 
		{
			levelPanel.SetActive(false);
			
			ShowUnlockPanel();
		} else 
		{
			NGUITools.Destroy (this.gameObject);
		}


	}
	
	/// <summary>
	/// 点击双按钮面板.
	/// </summary>
	public void OnBtnClickUnlockTowBtnPanle()
	{
	}
	
	/// <summary>
	/// 点击单按钮
	/// </summary>
	public void OnBtnClickUnlockOneBtnPanle()
	{
		NGUITools.Destroy(this.gameObject);
	}
	
	
}
