/*
 * Fills one enemy soul card from a battle unit passed in args[0]. InitData looks up the hero
 * config by soul id, and InitView then shows either the empty placeholder, when the unit is null,
 * or the stats and icons. HP, attack, both defences and level come straight from the unit and are
 * truncated to int. The config supplies the damage-type caption, the profession text and the
 * profession icon. InitData has to run first, because InitLabel and InitSprite read _heroVo.
 */
using UnityEngine;

public class SoulInfoPanelEnemyItem : DragItemPanel {

	public UILabel labSMNum;//兵力值

	public UILabel labDefNum;//物防值

	public UILabel labLightDefNum;//光防值

	public UILabel labAtk;//攻击力

	public UILabel labAtkNum;//攻击力值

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
    private com.torlebex.xxjn.proto.BattleUnit _battleUnit;

    private ConfigHeroVo _heroVo;

	public override void InitModel(object curargs)
	{
        // curargs must be an object[] whose first element is a BattleUnit or null.
        object[] args = (object[])curargs;
		_battleUnit =  (com.torlebex.xxjn.proto.BattleUnit)args[0];
		InitData();
		InitView();
	}

	private void InitData()
	{
		if(_battleUnit != null)
		{
			_heroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(_battleUnit.soulId);
		}
	}

	private void InitView()
	{
		if(_battleUnit != null)
		{
			ShowEmptyView(false);
			InitLabel();
			InitSprite();
		}else
		{
			ShowEmptyView(true);
			InitEmptySoulLabel();
		}
	}

	/// <summary>
	/// True shows only the empty icon and text, and false shows the stat widgets instead.
	/// labSoulLevel, spr2DKuang and star are not switched here.
	/// </summary>
	private void ShowEmptyView(bool state)
	{
		sprSoulEmptyIcon.gameObject.SetActive(state);
		labSoulEmpty.gameObject.SetActive(state);

		spr2DSoulIcon.gameObject.SetActive(!state);
		labSMNum.gameObject.SetActive(!state);
		labDefNum.gameObject.SetActive(!state);
		labLightDefNum.gameObject.SetActive(!state);
		labAtk.gameObject.SetActive(!state);
		labAtkNum.gameObject.SetActive(!state);
		goProfession.gameObject.SetActive(!state);
		goAttribute.gameObject.SetActive(!state);
	}

	private void InitEmptySoulLabel()
	{
		labSoulEmpty.text = GameTools.GetErrCodeText(3181);
	}

	/// <summary>
	/// The profession label uses text 3095 plus the config's type. For example, type 2 reads text
	/// 3097.
	/// </summary>
	private void InitLabel()
	{
		// A damage_type of 0 picks caption 3140. Any other value picks 3141.
		labAtk.text = GameTools.GetErrCodeText(_heroVo.damage_type == 0 ? 3140 : 3141);

		//兵力值
		labSMNum.text = ((int)_battleUnit.hp).ToString();
		//攻击力值
		labAtkNum.text = ((int)_battleUnit.atk).ToString();
		//物理防御
		labDefNum.text = ((int)_battleUnit.defense).ToString();
		//光防御力值
		labLightDefNum.text = ((int)_battleUnit.lightResist).ToString();
		//魂灵等级
		labSoulLevel.text = _battleUnit.level.ToString();
		//魂灵职业
		labProfession.text = GameTools.GetErrCodeText(3095 + _heroVo.type);
	}
	private void InitSprite()
	{
		if(_battleUnit != null)
		{
			GameTools.ShowSoulQIcon(spr2DSoulIcon, _battleUnit.soulId);
			// The frame uses the unit's own quality, while the stars in ShowStar use the config's
			// quality.
			GameTools.ShowQualityIcon(spr2DKuang, _battleUnit.quality);
            // The same config type that picks the profession text is cast to BingZhongType to
            // choose the icon.
            GameTools.ShowSoulJobIcon(sprProfessionIcon, (com.lorlatra.battlemodule.BingZhongType)_heroVo.type);
			ShowStar(star, _battleUnit.soulId);
		}
	}

    /// <summary>
    /// Looks the config up again by soul id and sets the star count from the config's quality, not
    /// from the unit's quality.
    /// </summary>
    private void ShowStar(starManager star, int soulId)
    {
        ConfigHeroVo tmpHeroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(soulId) as ConfigHeroVo;
        star.SetStar(tmpHeroVo.quality);
    }
}
