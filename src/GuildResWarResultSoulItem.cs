/*
 * Shows one soul from a war result. InitView looks up the player's CacheSoul by pid in herosDic
 * and draws its icon, quality, level and stars, with the exp taken from the RewardSoul. A pid
 * missing from herosDic leaves the item unchanged.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarResultSoulItem : MonoBehaviour {
	public RewardSoul soul;
	public UI2DSprite goHeroIcon;
	public UI2DSprite qualityIcon;
	public starManager goHeroStar;
	public UILabel goHeroLevel;
	public UILabel goHeroExp;
	public void InitView(RewardSoul soul)
	{
		CacheSoul hero = !GameMain.Instance.dataPool.herosDic.ContainsKey(soul.pid)?null:GameMain.Instance.dataPool.herosDic[soul.pid];
		if(hero==null)return;
		GameTools.ShowSoulQIcon(goHeroIcon, hero.soulId);
		GameTools.ShowQualityIcon(qualityIcon,hero.quality);
		goHeroLevel.text = hero.level+string.Empty;
		goHeroExp.text = soul.exp+string.Empty;;
		goHeroStar.ShowSoulStar(hero.soulId,hero.refactor_num);
		
	}
	
}
