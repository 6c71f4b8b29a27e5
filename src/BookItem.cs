/*
 * Shows one soul entry in a list and routes its click. InitModel stores the owner panel and a
 * BookSoulModel, then InitView toggles the owned and unowned widgets. For an unowned soul it
 * compares the packaged fragment count for cfgVo.frag_id with cfgVo.compose_frag_num. OnClick
 * opens a detail panel for owned souls and a source panel carrying soulId otherwise.
 */
using JNDebugger;
using UnityEngine;
using com.lorlatra.battlemodule;

public class BookItem : DragItemPanel
{

    public PanelUnit ownerPanel;
    public BookSoulModel model;
	
	public UILabel nameLabel;
	public GameObject has;
	public UI2DSprite bg;
	public UI2DSprite bg_quality;
	public UILabel type;
	public UISprite typeIcon;
	public UISlider slider;
	public UILabel progressLabel;
	public GameObject suipianSprite;
	public GameObject buildSprite;
	public GameObject[] stars;
	public GameObject notHas;
	
	public override void InitModel(object curargs)
	{
		// Expects an object[] with the PanelUnit at index 0 and the BookSoulModel at index 1; any
		// other shape throws on the casts.
		var args = curargs as object[];
		ownerPanel = (PanelUnit)args[0];
		model = (BookSoulModel)args[1];

		InitView();
	}
	

	private void InitView()
	{
		// Both markers start hidden because the unowned branch turns on only one of them.
		suipianSprite.SetActive(false);
		buildSprite.SetActive(false);


		// 机娘名称
		nameLabel.text = model.cfgVo.name;

		has.gameObject.SetActive(model.isHas);
		notHas.gameObject.SetActive(!model.isHas);
		//头像
		NGUITools.ShowSoulIcon(bg, model.soulId);
		
		
		if(model.isHas)
		{

			//品质
			GameTools.ShowQualityIcon(bg_quality, model.cfgVo.quality);

			//兵种
			GameTools.ShowSoulJobLabel(type,(BingZhongType)model.cfgVo.type);
			typeIcon.spriteName = ((BingZhongType)model.cfgVo.type).ToString() + "1";

		}
		else
		{
            int compose_frag_num = model.cfgVo.compose_frag_num;
            int haveNum = 0;

            var have_frag_cache_item = GameMain.Instance.dataPool.packageModel.GetItemByItemId(model.cfgVo.frag_id);
            if (have_frag_cache_item != null) haveNum = have_frag_cache_item.num;
			

			// Example: 12 of 30 fragments gives slider 0.4, label 12/30 and the fragment marker.
			if (compose_frag_num > haveNum)
			{
				//碎片不够,显示碎片
				slider.value = (float)haveNum / compose_frag_num;
                progressLabel.text = haveNum + "/" + compose_frag_num;
				suipianSprite.SetActive(true);
			}
			else 
			{
				//碎片足够,显示可打造图标
                slider.value = haveNum <= compose_frag_num ? (float)haveNum / compose_frag_num : 1;
                progressLabel.text = haveNum + "/" + compose_frag_num;
				buildSprite.SetActive(true);
                //碎片足够时文字颜色改为黄色
                progressLabel.color = Color.yellow;
			}
			
		}

	}

	
	private void OnClick()
	{
		if(model.isHas)
		{
			GameTools.OpenPanelIDManage(PANEL_ID.BookSoulDetialPanel,
				(panel) =>
				{
					(panel as  BookSoulDetialPanel).model = model;
				});

		}
		else
		{
			PanelUnit panel = GameTools.OpenPanelID(PANEL_ID.GetSoulOriginPanel);
			if (panel != null)
			{
				GetSoulOriginPanel soulOriginPanel =  panel.mRoot.GetComponent<GetSoulOriginPanel>();
				if (soulOriginPanel != null)
				{
					soulOriginPanel.soulId = model.soulId;
				}
			}
		}
	}
}
