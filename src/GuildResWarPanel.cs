/*
 * Runs the main guild resource war screen. OnEnable starts a scroll animation and requests the
 * main info; initView reads GuildModel's mainResWarInfo and fills the map background, challenge
 * count, tips and guild cells, and showTeam shows one team from msg. OnUpdate slides the scroll
 * view toward one end while isPlayAnimation is set, then hides the mask. Asset bundles loaded here
 * are listed and released on disable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;

public class GuildResWarPanel : PanelUnit {
	/// <summary>
	/// The cells form two groups split at this index; with 8 cells, the right side uses cells 4 to
	/// 7 and the left side 0 to 3.
	/// </summary>
	private const int maxNum = 4;
	/// <summary>
	/// Local x bounds where the slide animation stops.
	/// </summary>
	private const int scrollMinPosX = -835;
	private const int scrollMaxPosX = 142;
	private const float scrollMoveSpeed = 1;
	
	public UILabel challengeNumLab
	{
		get{ return basePanel.label[0]; }
	}
	
	public UILabel cannotAttackTip
	{
		get{ return basePanel.label[3]; }
	}
	public UIScrollView scrollView
	{
		get{ return basePanel.scrollViews[0]; }
	}

	public GameObject zhezhaoView
	{
		get { return basePanel.view[0]; }
	}
	
	public UI2DSprite spr2dMapBg {
		get{ return basePanel.sprite[0]; }
	}

	public List<ResourceUnit> listReleaseAssetBundle = new List<ResourceUnit>();
	public override void InitWidget ()
	{
		foreach (var obj in basePanel.btns) {
			UIEventListener.Get(obj).onClick += BtnClick;
		}
	}
	
	public override void OnEnable ()
	{
		// Each enable starts a rightward slide, with the mask shown until it ends.
		isPlayAnimation = true;
		isTurnRight = true;
		zhezhaoView.SetActive(true);
        Core.GGameMsgProcess.GetInstance().SendGetResWarMainInfoMessage();
	}

	public GetMainResponse model;
	public int index;
	public bool isPlayAnimation;
	public bool isTurnRight;

	public override void  OnDisable()
	{
		spr2dMapBg.sprite2D= null;
		// Releases each bundle that initView loaded. The list is cleared afterwards, so the same
		// bundle is not released twice.
		for (int i = 0; i < listReleaseAssetBundle.Count; i++)
		{
			bool release = CyraNia.Resource.ResourcesManager.Instance.ReleaseAssetBundle(listReleaseAssetBundle[i].AssetBundleName);
			JNDebugger.Debugger.Log("-- silent -- release assetbundleName  expedition   ===== " 
			                        + listReleaseAssetBundle[i].AssetBundleName);
			JNDebugger.Debugger.Log("-- silent -- release assetbundleName is expedition ===== " +release);

		}
		listReleaseAssetBundle.Clear();
	}

	public override void OnUpdate()
	{
		if (isPlayAnimation)
		{
			if (isTurnRight)
			{
				Vector3 scrollViewPos = scrollView.transform.localPosition;
				if (scrollViewPos.x > scrollMinPosX)
				{
					// The view moves a step scaled by frame time each frame; it stops on the first
					// frame that x has passed the bound, so it can overshoot by up to one step.
					scrollView.MoveAbsolute(Vector3.left * Time.deltaTime*scrollMoveSpeed);
				}
				else
				{
					isPlayAnimation = false;
					zhezhaoView.SetActive(false);
				}
			}
			else
			{
				if (scrollView.transform.localPosition.x < scrollMaxPosX)
				{
					scrollView.MoveAbsolute(Vector3.right * Time.deltaTime*scrollMoveSpeed);
				}
				else
				{
					isPlayAnimation = false;
					zhezhaoView.SetActive(false);
				}
			}
		}
	}
	
	public void initView()
	{
		ResourceUnit bg = UnitySingleton<ResourcesManager>.Instance.loadIcon(ResourcePath.Icon.chapterBgPicprePath, "map8");
		spr2dMapBg.sprite2D = bg.Asset as Sprite;
		// The background bundle is recorded so OnDisable can release it.
		listReleaseAssetBundle.Add(bg);
		model =  GameMain.Instance.dataPool.mGuildManager.mGuildModel.mainResWarInfo;
		// can_attack is shown as "1" or "0".
		challengeNumLab.text = (model.can_attack) ? "1":"0";
		// Attacks are allowed when the server hour is at least start_hour and below end_hour, so
		// start 20 and end 22 allow hours 20 and 21. Outside that window tip 2189 is shown; inside
		// it, with no guilds, tip 2188 is shown.
		if (GameTools.GetDateTimeFromServerTime().Hour < model.start_hour || GameTools.GetDateTimeFromServerTime().Hour >= model.end_hour)
		{
			cannotAttackTip.gameObject.SetActive(true);
			cannotAttackTip.text = GameTools.GetErrCodeText(2189);
		}else if( model.guilds.Count <= 0)
		{
			cannotAttackTip.gameObject.SetActive(true);
			cannotAttackTip.text = GameTools.GetErrCodeText(2188);
		}	
		if (isPlayAnimation)
		{
			if (isTurnRight)
			{
				// The right side shows guild i-4 in cell i and hides cells past the guild count.
				// With 2 guilds and 8 cells, cells 4 and 5 show and 6 and 7 hide.
				for (int i = maxNum; i <basePanel.cell.Length; i++)
				{
					if(i - maxNum > model.guilds.Count-1){
						basePanel.cell[i].SetActive(false);
					}
					else
					{
						basePanel.cell[i].SetActive(true);
						basePanel.cell[i].GetComponent<GuildResWarItem>().initView(model.guilds[i - maxNum]);
					}
				}
			}
			else
			{
				// The left side uses the first Length-4 cells in the same way.
				for (int i = 0; i < basePanel.cell.Length-maxNum; i++)
				{
					if(i >model.guilds.Count-1){
						basePanel.cell[i].SetActive(false);
					}
					else
					{
						basePanel.cell[i].SetActive(true);
						basePanel.cell[i].GetComponent<GuildResWarItem>().initView(model.guilds[i]);
					}
				}
			}
		}
		else
		{		
			// Without the animation, cells refresh in place; cells past the guild count are
			// skipped and keep their active state.
			for (int i = 0; i < basePanel.cell.Length; i++)
			{
				if(i >model.guilds.Count-1){
					continue;
				}
				basePanel.cell[i].GetComponent<GuildResWarItem>().initView(model.guilds[i]);
			}
		}
		showTeam();
	}

	public void showTeam()
	{
		if (model.msg != null &&model.msg.Count > 0)
		{
			basePanel.label[1].gameObject.SetActive(true);
			basePanel.btns[0].SetActive(true);
			basePanel.btns[1].SetActive(true);
			// index goes back to 0 if the list has shrunk since it was last shown.
			if (index >= model.msg.Count) index = 0;
			basePanel.label[1].text = GameTools.GetErrCodeText(2167, model.msg[index].role_name, model.msg[index].target_guild_name);
			basePanel.label[2].gameObject.SetActive(false);
		}
		else
		{
			basePanel.label[1].gameObject.SetActive(false);
			basePanel.btns[0].SetActive(false);
			basePanel.btns[1].SetActive(false);
			basePanel.label[2].gameObject.SetActive(true);
		}
	}

	public void BtnClick(GameObject obj)
	{
		GroupListPanel panel;
		switch (obj.name)
		{
			// Joins the war_id of the team shown now.
			case "joinBtn":
				//参战
                    Core.GGameMsgProcess.GetInstance().SendJoinBattleMessage(model.msg[index].war_id);
                break;
			case "otherBtn":
				//切换下一队
				if (index < model.msg.Count-1)
				{
					index ++;
				}
				else
				{
					index = 0;
				}
				showTeam();
				break;
			case "seacherBtn":
				//换边
				isPlayAnimation = true;
				isTurnRight = !isTurnRight;
				zhezhaoView.SetActive(true);
                    Core.GGameMsgProcess.GetInstance().SendGetResWarMainInfoMessage();
                    break;
			case "storeBtn":
				//公会商店
				panel = sceneObj.panels[PANEL_ID.MainScene_ShopPanel] as GroupListPanel;
				panel.default_panelId = PANEL_ID.MainScene_GuildShopPanel;
				GameTools.OpenPanelIDManage(PANEL_ID.MainScene_ShopPanel);
				break;
			default:
				break;
		}
	}
}
