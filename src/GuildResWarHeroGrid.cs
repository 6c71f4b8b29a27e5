/*
 * Displays one DefenceSoul as a hero frame. InitModel casts the argument to DefenceSoul, and
 * InitView draws the icon, quality frame, level, power and stars from its sid, quality, level,
 * battle_power and refactor_num.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarHeroGrid : DragItemPanel{
	public com.torlebex.xxjn.proto.DefenceSoul defSoul;
	public UI2DSprite goHeroIcon;
	public UI2DSprite qualityIcon;
	public starManager goHeroStar;
	public UILabel goHeroLevel;
	public UILabel goHeroPower;
	void Start()
	{
	}
	
	public override void InitModel (object curargs)
	{
		this.defSoul = (com.torlebex.xxjn.proto.DefenceSoul)curargs;
		InitView();
	}
	public void InitView()
	{
		GameTools.ShowSoulQIcon(goHeroIcon, defSoul.sid);
		GameTools.ShowQualityIcon(qualityIcon,defSoul.quality);
		goHeroLevel.text = defSoul.level+string.Empty;
		goHeroPower.text = defSoul.battle_power+string.Empty;
		goHeroStar.ShowSoulStar(defSoul.sid,defSoul.refactor_num);
	}
	
}
