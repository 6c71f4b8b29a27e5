/*
 * Fills one of the player's soul cards from a CacheSoul in args[0] and a slot index in args[1].
 * The flow matches the enemy card: look up the hero config, then show either the empty view or the
 * stats and icons. Each shown stat is the sum of three attribute arrays that DataPool returns for
 * the soul's id, truncated to int. An empty slot's text depends on the slot index and on the
 * player's role level.
 */
using UnityEngine;

public class SoulInfoPanelItem : DragItemPanel {

	public UILabel labSMNum;//兵力值

	public UILabel labDefNum;//物防值

	public UILabel labLightDefNum;//光防值

	public UILabel labAtkNum;//攻击力值

	public UILabel labAtk;//攻击力

	public UI2DSprite spr2DSoulIcon;//魂灵图标

	public UILabel labSoulEmpty;//魂灵不存在文本

	public UISprite sprSoulEmptyIcon;//魂灵不存在图标

	public UILabel labSoulLevel;//魂灵等级

	public UI2DSprite spr2DKuang;

	public starManager star;
	public UISprite sprProfessionIcon;
	public UILabel labProfession;
	public GameObject goProfession;
	public GameObject goAttribute;
	/// <summary>
	/// Slot position from args[1]. It picks the text shown when the slot is empty.
	/// </summary>
	private int _index;
	private com.torlebex.xxjn.proto.CacheSoul _cacheSoul;




	private ConfigHeroVo _heroVo;

	public override void InitModel(object curargs)
	{
		// args[1] must be a boxed int, or the unboxing cast throws.
		object[] args = (object[])curargs;
		_cacheSoul =  (com.torlebex.xxjn.proto.CacheSoul)args[0];
		_index = (int)args[1];
		InitData();
		InitView();
	}

	private void InitData()
	{
		if(_cacheSoul != null)
		{
			_heroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(_cacheSoul.soulId);
		}
	}

	private void InitView()
	{
		if(_cacheSoul != null)
		{
			ShowEmptyView(false);
			InitLabel();
			InitSprite();
		}
		else
		{
			ShowEmptyView(true);
			InitEmptySoulLabel();
		}
	}

	/// <summary>
	/// labAtk, labSoulLevel, spr2DKuang and star are left as they are whatever the state.
	/// </summary>
	private void ShowEmptyView(bool state)
	{
		sprSoulEmptyIcon.gameObject.SetActive(state);
		labSoulEmpty.gameObject.SetActive(state);

		spr2DSoulIcon.gameObject.SetActive(!state);
		labSMNum.gameObject.SetActive(!state);
		labDefNum.gameObject.SetActive(!state);
		labLightDefNum.gameObject.SetActive(!state);
		labAtkNum.gameObject.SetActive(!state);
		goProfession.gameObject.SetActive(!state);
		goAttribute.gameObject.SetActive(!state);
	}

	/// <summary>
	/// Slots 0 to 2 always show text 3181. Slots 3, 4 and 5 use client constants 68, 69 and 70 as
	/// the level that unlocks the slot. Any other index leaves the label unchanged.
	/// </summary>
	private void InitEmptySoulLabel()
	{
        string errCodeString = null;
        switch (_index)
        {
            case 0:
            case 1:
            case 2:
		labSoulEmpty.text = GameTools.GetErrCodeText(3181);
                break;
            case 3:
                errCodeString = GetErrcodeString(GameTools.GetConstForClientValue(68));
                break;
            case 4:
                errCodeString = GetErrcodeString(GameTools.GetConstForClientValue(69));
                break;
            case 5:
                errCodeString = GetErrcodeString(GameTools.GetConstForClientValue(70));
                break;
        }

        if (null != errCodeString)
        {
            labSoulEmpty.text = errCodeString;
        }
	}

    /// <summary>
    /// The check is strictly greater. With a threshold of 30, a level 31 role gets text 3181, while
    /// a level 30 role gets text 3182 filled with "30".
    /// </summary>
    private string GetErrcodeString(int soulBattleLevel)
    {
        if (Singleton<DataPool>.Instance.roleInfo.level > soulBattleLevel)
        {
            return GameTools.GetErrCodeText(3181);
        }
        return GameTools.GetErrCodeText(3182, soulBattleLevel.ToString());
    }

	private void InitLabel()
	{
		labAtk.text = GameTools.GetErrCodeText(_heroVo.damage_type == 0 ? 3140 : 3141);
		// All three arrays are indexed in the same way, with 0 for HP, 1 for attack and 2 for
		// defence. Light defence is the exception: it reads index 11 of the base array but index 3
		// of the equipment and refactor arrays.
		var baseAttribute = Singleton<DataPool>.Instance.getHeroAttribute(_cacheSoul.id);
		var heroEquipExternAttribute = Singleton<DataPool>.Instance.getHeroEquipExternAttribute(_cacheSoul.id);
        var heroRefactorAttribute = Singleton<DataPool>.Instance.getHeroRefactorAttribute (_cacheSoul.id);
        //兵力值
        labSMNum.text = ((int)(baseAttribute[0] + heroEquipExternAttribute[0] + heroRefactorAttribute[0])).ToString();
		//攻击力值
        labAtkNum.text=((int)(baseAttribute[1]+heroEquipExternAttribute[1]+heroRefactorAttribute[1])).ToString();
		//物理防御
        labDefNum.text=((int)(baseAttribute[2]+heroEquipExternAttribute[2]+heroRefactorAttribute[2])).ToString();
		//光防御力值
        labLightDefNum.text=((int)(baseAttribute[11]+heroEquipExternAttribute[3]+heroRefactorAttribute[3])).ToString();
		//魂灵等级
		labSoulLevel.text = _cacheSoul.level.ToString();
		//魂灵职业
		labProfession.text = GameTools.GetErrCodeText(3095 + _heroVo.type);
	}

	private void InitSprite()
	{
		if(_cacheSoul != null)
		{
			GameTools.ShowSoulQIcon(spr2DSoulIcon, _cacheSoul.soulId);
			GameTools.ShowQualityIcon(spr2DKuang, _cacheSoul.quality);
			// Unlike the enemy card, the stars are drawn from the soul id together with its
			// refactor count.
			NGUITools.ShowSoulStar(star, _cacheSoul.soulId, _cacheSoul.refactor_num);
			GameTools.ShowSoulJobIcon(sprProfessionIcon, (com.lorlatra.battlemodule.BingZhongType)_heroVo.type);
		}
	}


    
}
