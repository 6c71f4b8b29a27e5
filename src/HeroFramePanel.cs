/*
 * 当前类是武将框的面板（圆形的）
 * 
 * 需要显示 显示类型写 SetViewType()，参考HeroTeamView类 Setview()方法
 */ 

using System;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;

public class HeroFramePanel : MonoBehaviour
{
	/// <summary>
	/// Last type given to SetViewType.
	/// </summary>
	private ViewType mViewType = ViewType.Default;
	
	/// <summary>
	/// Awakes this instance.
	/// 设置为默认相关属性全部假
	/// </summary>
	void Awake ()
	{
		// Every part starts hidden. goHeroFriend and arenaDefIng are optional and checked with
		// Unity's object-to-bool test; the other fields must be assigned or this throws. Awake
		// runs when the object first becomes active, so a SetViewType call made on an inactive
		// instance before that point would be undone.
		goHeroIcon.SetActive(false);
		goHeroStar.gameObject.SetActive(false);
		goHeroAdvance.SetActive(false);
		goHeroName.SetActive(false);
		goHeroHp.SetActive(false);
		goHeroHideLayer.SetActive(false);
		goHeroLevel.SetActive(false);
		goHeroPower.SetActive(false);
		goHeroHot.SetActive(false);
        if (goHeroFriend)
        {
            goHeroFriend.SetActive(false);
        }
        if (arenaDefIng)
        {
            arenaDefIng.SetActive(false);
        }
		expeditionIng.SetActive(false);
        guildDefIng.SetActive(false);
        isShowArenaDef = false;
	}
	
	/// <summary>
	/// 设置类型
	/// </summary>
	public void SetViewType(ViewType type)
	{
		// Only switches parts on, never off, so parts enabled by an earlier call stay visible;
		// hideDefault turns off the four parts the Default type uses. It must run before a
		// SetViewDate overload, because those fill only parts that are already active. No type
		// here enables goHeroName.
		mViewType = type;
		switch (mViewType) 
		{
		case ViewType.Default:
			goHeroIcon.SetActive(true);
			goHeroStar.gameObject.SetActive(true);
			goHeroAdvance.SetActive(true);
			goHeroLevel.SetActive(true);
			break;
		case ViewType.Type1:
			goHeroIcon.SetActive(true);
			goHeroHot.SetActive(true);
			break;
		case ViewType.Type2:
			goHeroIcon.SetActive(true);
			goHeroStar.gameObject.SetActive(true);
			goHeroAdvance.SetActive(true);
			goHeroLevel.SetActive(true);
			goHeroPower.SetActive(true);
			goHeroHp.SetActive(true);
			break;
		case ViewType.Type3:
			goHeroIcon.SetActive(true);
			goHeroStar.gameObject.SetActive(true);
			goHeroAdvance.SetActive(true);
			goHeroLevel.SetActive(true);
			goHeroPower.SetActive(true);
			break;
		case ViewType.Type4:
			goHeroIcon.SetActive(true);
			break;
        // Type5 is Type3 plus the arena defense flag, which SetViewDate(CacheSoul) checks before
        // showing that marker.
        case ViewType.Type5:
            goHeroIcon.SetActive(true);
            goHeroStar.gameObject.SetActive(true);
            goHeroAdvance.SetActive(true);
            goHeroLevel.SetActive(true);
            goHeroPower.SetActive(true);
            isShowArenaDef = true;
            break;
		}
	}

	[Header("头像")]
	public GameObject goHeroIcon;
	
	[Header("星级")]
	public starManager goHeroStar;
	
	[Header("进阶")]
	public GameObject goHeroAdvance;
	
	[Header("名字")]
	public GameObject goHeroName;
	
	[Header("血量")]
	public GameObject goHeroHp;
	
	[Header("遮罩（死亡时遮罩）")]
	public GameObject goHeroHideLayer;
	
	[Header("Lv等级")]
	public GameObject goHeroLevel;
	
	[Header("战斗力")]
	public GameObject goHeroPower;
	
	[Header("热度")]
	public GameObject goHeroHot;

	[Header("好友武将展示")]
	public GameObject goHeroFriend;	

	[Header("竞技场防守状态")]
	public GameObject arenaDefIng;

	[Header("出征中状态")]
	public GameObject expeditionIng;

    [Header("公会防守状态")]
    public GameObject guildDefIng;

    public com.torlebex.xxjn.proto.CacheSoul cacheSoul;
    private com.torlebex.xxjn.proto.MatrixUnit matrixUnit;

    /// <summary>
    /// 竞技场防守状态标记
    /// </summary>
    public bool isShowArenaDef = false;
	
	/// <summary>
	/// 设置显示数据   (上阵武将)
	/// </summary>
	public void SetViewDate(com.torlebex.xxjn.proto.CacheSoul date)
	{
        // Stored for SetGrayHeroByEvent, which checks it before matrixUnit.
        cacheSoul = date;

        if (goHeroName.activeSelf)
        {
            // Find returns null for a soul id missing from the hero config, which throws on .name.
            // The null check only covers a hero whose name is null.
            string strName = Singleton<StaticDataPool>.Instance
                .configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                {
                    return t.id == cacheSoul.soulId;
                }).name;

			if (strName != null) 
			{
				goHeroName.GetComponent<UILabel>().text = strName;
			}
		}
		if (goHeroLevel.activeSelf) 
		{
			goHeroLevel.GetComponent<UILabel>().text = cacheSoul.level.ToString();
		}
        if (goHeroIcon.activeSelf)
        {
			GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), cacheSoul.soulId);
            GameTools.ShowQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), cacheSoul.quality);
        }

		if (goHeroPower.activeSelf)
        {
            // Power is written only when the formula returns zero or more; otherwise the label
            // keeps its old text.
            int battlePower = Formula.GetSoulBattlePower( cacheSoul.id );
			if(battlePower >= 0) {
				transform.Find("Lab_Power").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8132, battlePower.ToString());
			}
		}
		if (goHeroStar.gameObject.activeSelf) 
		{
			NGUITools.ShowSoulStar(goHeroStar, date.soulId, date.refactor_num);
		}
		if (goHeroHp.activeSelf)
        {
            // The health ratio is current tower HP over max HP. Max HP is the first hero attribute
            // plus the first equipment extra attribute. For example, 1500 over 1000 + 500 gives 1,
            // and 3000 over the same max gives 2, which Mathf.Min caps at 1.
            float hpRtMax = Singleton<TowerModel>.Instance.tower_getCurHpFromJson( cacheSoul.id );

            float hpPercent = hpRtMax / ((float)GameMain.Instance.dataPool.getHeroAttribute(cacheSoul.id, true)[0] + (float)GameMain.Instance.dataPool.getHeroEquipExternAttribute(cacheSoul.id, true)[0]);

            goHeroHp.GetComponent<UISlider>().value = Mathf.Min(1f, hpPercent);
            // At zero HP or below, every active child widget is tinted black. The death layer is
            // then activated and set white after that pass, so it ends up white.
            if (hpRtMax <= 0)
            {
                gameObject.GetComponentsInChildren<UIWidget>().ToList().ForEach(delegate(UIWidget t)
                {
                    t.color = Color.black;
                });
                goHeroHideLayer.SetActive(true);
                goHeroHideLayer.GetComponent<UIWidget>().color = Color.white;
            }
        }
        // Battle state 1 shows the arena defense marker and any other state hides it. This check
        // runs only when the marker exists and Type5 has set isShowArenaDef.
        if (arenaDefIng && isShowArenaDef)
        {
            if (cacheSoul.battleState == 1)
            {
                arenaDefIng.SetActive(true);
            }
            else
            {
                arenaDefIng.SetActive(false);
            }
        }

		//状态
		if (GameMain.Instance.dataPool.shareFightData.readyFightModel != null) {
			// When a ready fight model exists, states 2 and 3 show the expedition and guild
			// defense markers unless the pending battle type is BATTLE_ECTYPE. Without a fight
			// model they show unconditionally. These markers are only switched on here, never off.
			if (cacheSoul.battleState == 2 && GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType != com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE) {
				expeditionIng.SetActive(true);
            }
            if (cacheSoul.battleState == 3 && GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType != com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE)           
            {
                guildDefIng.SetActive(true);
			}
		} else {
			if (cacheSoul.battleState == 2) {
				expeditionIng.SetActive(true);
			}
			else if (cacheSoul.battleState == 3)
            {
                guildDefIng.SetActive(true);
			}
		}

		// Runs last, so any blackening it applies comes after all the values above are set.
		SetGrayHeroByEvent();
	}
	
	/// <summary>
	/// 设置显示数据   (上阵武将)
	/// </summary>
	public void SetViewDate(com.torlebex.xxjn.proto.SimpleSoulUnit simpleSoulUnit)
    {
        // Friend hero variant: nothing is stored, and power comes from the unit's own battlePower
        // with text 3145 instead of the formula. No HP or state markers are shown. goHeroFriend is
        // always switched on, so it must be assigned for this overload even though Awake treats it
        // as optional.
        if (goHeroName.activeSelf)
        {
            string strName = Singleton<StaticDataPool>.Instance
                .configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                {
                    return t.id == simpleSoulUnit.soulId;
                }).name;

            if (strName != null)
            {
                goHeroName.GetComponent<UILabel>().text = strName;
            }
        }
        if (goHeroLevel.activeSelf)
        {
            goHeroLevel.GetComponent<UILabel>().text = simpleSoulUnit.level.ToString();
        }
        if (goHeroIcon.activeSelf)
        {
            GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), simpleSoulUnit.soulId);
            GameTools.ShowQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), simpleSoulUnit.quality);
        }
        if (goHeroPower.activeSelf)
        {
            transform.Find("Lab_Power").GetComponent<UILabel>().text = GameTools.GetErrCodeText(3145, simpleSoulUnit.battlePower.ToString());
        }
        if (goHeroStar.gameObject.activeSelf)
        {
            NGUITools.ShowSoulStar(goHeroStar, simpleSoulUnit.soulId, simpleSoulUnit.refactor_num);
        }
        goHeroFriend.SetActive(true);   
	}

    /// <summary>
    /// 设置显示数据   （出征阵容）
    /// </summary>
    public void SetViewDate(com.torlebex.xxjn.proto.MatrixUnit date)
    {
        // Stored for SetGrayHeroByEvent, which uses it only when cacheSoul is null.
        matrixUnit = date;
        if (goHeroName.activeSelf)
        {
            string strName = Singleton<StaticDataPool>.Instance
                .configHeroPool._datapool.Find(delegate(ConfigHeroVo t)
                {
                    return t.id == matrixUnit.soulId;
                }).name;

            if (strName != null)
            {
                goHeroName.GetComponent<UILabel>().text = strName;
            }
        }
        if (goHeroLevel.activeSelf)
        {
            goHeroLevel.GetComponent<UILabel>().text = matrixUnit.level.ToString();
        }

        if (goHeroIcon.activeSelf)
        {
            GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), matrixUnit.soulId);
            
            ConfigHeroVo soul = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo( matrixUnit.soulId );
            
            // Quality comes from the unit itself, not from the hero config.
            GameTools.ShowQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), matrixUnit.quality);

        }
        if (goHeroStar.gameObject.activeSelf)
        {
            NGUITools.ShowSoulStar(goHeroStar, date.soulId, date.refactor_num);
        }
    }
	
	public void SetViewDate(int soulId)
	{
		// Only the icon and the quality frame are drawn, both derived from the soul id alone.
		if (goHeroIcon.activeSelf) 
		{
			GameTools.ShowSoulQIcon(goHeroIcon.GetComponent<UI2DSprite>(), soulId);
			NGUITools.ShowSoulQQualityIcon(transform.Find("bgIcon").GetComponent<UI2DSprite>(), soulId);
		}
	}

	public void setHide() {
		// Tints the portrait and its frame black without hiding them.
		goHeroIcon.GetComponent<UI2DSprite>().color = new Color (0, 0, 0,255);
		transform.Find ("bgIcon").GetComponent<UI2DSprite>().color = new Color (0, 0, 0,255);
	}

	public void hideDefault() {
		goHeroIcon.SetActive(false);
		goHeroStar.gameObject.SetActive(false);
		goHeroAdvance.SetActive(false);
		goHeroLevel.SetActive(false);
	}
	public void SetGrayHeroByEvent() {
        // Acts only while the state machine is in fightStart and the pending battle is an event
        // battle. In that case, a hero whose type is not in allowedSoulTypes is blackened and its
        // box collider switched off. A hero id missing from the config leaves the frame unchanged.
        if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.fightStart.ToString())
            return;

		if (GameMain.Instance.dataPool.shareFightData.readyFightModel.battleType == com.torlebex.xxjn.proto.BattleType.BATTLE_EVENT) {
			ConfigHeroVo itemVo = null;
			if(cacheSoul!=null){
				itemVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t) { return t.id == cacheSoul.soulId;});			
			}
			else if(matrixUnit!=null){
				itemVo = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(delegate(ConfigHeroVo t) { return t.id == matrixUnit.soulId;});			
			}
			if(itemVo != null){
				if(!GameMain.Instance.dataPool.shareFightData.readyFightModel.allowedSoulTypes.Contains(itemVo.type)){
					GameTools.SetHeroIconBlack(transform.gameObject);
					GameTools.SetCloseBoxCollider(transform.gameObject,false);
				}
			}
		}
	}

	/// <summary>
	/// Values start at 1, and each member picks a fixed set of parts in SetViewType.
	/// </summary>
	public enum ViewType
	{
		Default = 1,
		Type1 = 2,
		Type2 = 3,
		Type3 = 4,
		Type4 = 5,
		Type5 = 6,
	}

}
