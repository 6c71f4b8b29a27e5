/*
 * Shows a hero card built from a SoulModel: half-body portrait, quality frame, job label and icon,
 * stars, level and an optional name. InitModel stores the model in model, raises initModelSignal,
 * then builds the view from the model's hero config and cached soul data.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

public class HalfBodySoulGrid : DragItemPanelV2
{
	public UI2DSprite rolePic;
	public UI2DSprite roleQuality;
	public UILabel level_label;
	public UILabel name_label;
	public UILabel SoulType1;
	public UISprite SoulType2;
	public starManager hero_star_view_mgr;
	
	public void InitModel(SoulModel curargs)
	{
		model = curargs;
		if (initModelSignal != null)
		{
			initModelSignal(this, model);
		}
		InitView();
	}
	
	void InitView()
	{
		SoulModel curModel = (SoulModel)model;
		
		ConfigHeroVo _heroVo = curModel.heroVo;
		NGUITools.ShowSoulIcon(rolePic, _heroVo.avatar_id);
		
		GameTools.ShowQualityIcon(roleQuality, curModel.cacheSoul.quality);

		GameTools.ShowSoulJobLabel(SoulType1, (BingZhongType)curModel.heroVo.type);
		// The sprite name is the BingZhongType member name with "1" appended.
		SoulType2.spriteName = GameTools.GetArrStringToString(((BingZhongType)curModel.heroVo.type).ToString(), "1");
		
		//星星数
		NGUITools.ShowSoulStar(hero_star_view_mgr, curModel.cacheSoul.soulId, curModel.cacheSoul.refactor_num);

		level_label.text = GameTools.GetErrCodeText(501, curModel.cacheSoul.level.ToString());
		
		if (name_label != null)
		{
			name_label.text = _heroVo.name;
		}
	}
}
