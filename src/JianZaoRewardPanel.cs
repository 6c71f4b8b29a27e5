/*
 * Builds a reward-pool preview with two independent toggles: pool tier (normal or advanced) and
 * reward kind (soul or equip). Start splits the static reward-show config into four lists, sorts
 * the two soul lists by hero quality, selects normal souls, and saves the scroll view's starting
 * position before the first build. ClickBtn keeps containerType and itemType as shared state. It
 * swaps currentVos and the info label only when a toggle actually changes, then calls initView.
 * initView turns currentVos into spawn data and puts the scroll view back at the saved position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JianZaoRewardPanel : MonoBehaviour
{
    // 容器类型
    private enum RewardContainerType{
        NONE = 0,
        NORMAL = 1,
        ADVANCE = 2,
        ALL = 3,
    }
    //奖励类型
    private enum RewardItemType{
        NONE = 0,
        SOUL = 1,
        EQUIP = 2
    }
	/// <summary>
	/// Button references; Awake sends all five to ClickBtn, which tells them apart by GameObject
	/// name rather than by these fields.
	/// </summary>
	public GameObject normalBtn;
	public GameObject advancedBtn;
	public GameObject equipBtn;
	public GameObject soulBtn;
	public GameObject backBtn;
	public UILabel rewardInfoLab;
	public UIScrollView scrollView;
	public UIGrid itemGrid;
	//ScrollView初始position
	public Vector3 svPosition;
	//存放当前需要显示的奖励列表
	public List<CfgRewardShowVo> currentVos;
	//英雄奖池列表
	public List<CfgRewardShowVo> normalSoulList = new List<CfgRewardShowVo>();
	//装备奖池列表
	public List<CfgRewardShowVo> normalEquipList = new List<CfgRewardShowVo>();
	//高级英雄奖池列表
	public List<CfgRewardShowVo> advancedSoulList = new List<CfgRewardShowVo>();
	//高级装备奖池列表
	public List<CfgRewardShowVo> advanceEquipList = new List<CfgRewardShowVo>();
	//当前奖励类型
	private RewardItemType itemType = RewardItemType.SOUL;
	//当前容器类型
	private RewardContainerType containerType = RewardContainerType.NORMAL;
	private void Awake (){
		//点击按钮事件回调
		UIEventListener.Get(normalBtn).onClick += ClickBtn;
		UIEventListener.Get(advancedBtn).onClick += ClickBtn;
		UIEventListener.Get(equipBtn).onClick += ClickBtn;
		UIEventListener.Get(soulBtn).onClick += ClickBtn;
		UIEventListener.Get(backBtn).onClick += ClickBtn;
	}
	private void Start (){
		//从物品Pool里取出奖池物品信息
		foreach(CfgRewardShowVo vo in GameMain.Instance.staticDataPool.configRewardShowPool.GetList()){
			// Entries with any other item_type or container_tpye value, NONE included, are
			// dropped. Example: item_type 1 with container_tpye 3 goes into both normalSoulList
			// and advancedSoulList.
			if(vo.item_type == (int)RewardItemType.SOUL){
				if(vo.container_tpye == (int)RewardContainerType.NORMAL){
					normalSoulList.Add(vo);
				}else if(vo.container_tpye == (int)RewardContainerType.ADVANCE){
					advancedSoulList.Add(vo);
				}else if(vo.container_tpye == (int)RewardContainerType.ALL){
					normalSoulList.Add(vo);
					advancedSoulList.Add(vo);
				}
			}else if(vo.item_type == (int)RewardItemType.EQUIP){
				if(vo.container_tpye == (int)RewardContainerType.NORMAL){
					normalEquipList.Add(vo);
				}else if(vo.container_tpye == (int)RewardContainerType.ADVANCE){
					advanceEquipList.Add(vo);
				}else if(vo.container_tpye == (int)RewardContainerType.ALL){
					normalEquipList.Add(vo);
					advanceEquipList.Add(vo);
				}
			}
		}
		//对列表排序
		normalSoulList.Sort(heroSort);
		advancedSoulList.Sort(heroSort);

		//初始奖池信息
		currentVos = normalSoulList;
		//初始化按钮选中
		soulBtn.transform.Find("imgSelect").gameObject.SetActive(true);
		equipBtn.transform.Find("imgSelect").gameObject.SetActive(false);
		normalBtn.transform.Find("imgSelect").gameObject.SetActive(true);
		advancedBtn.transform.Find("imgSelect").gameObject.SetActive(false);
		//初始化道具说明
		rewardInfoLab.text = GameTools.GetErrCodeText(51436);
		//获取ScrollView初始Position
		svPosition = this.scrollView.transform.localPosition;
		//创建物品列表
		this.initView();
	}
	//回调点击按钮方法
	public void ClickBtn(GameObject obj){
		// Dispatch is by the clicked object's name, so the scene objects must carry exactly these
		// names; the "girlBtn" case drives the soul toggle.
		switch (obj.name) {
		case "girlBtn":
			// Highlights update on every click, but the list is rebuilt only when switching from
			// equip to soul within the current tier.
			soulBtn.transform.Find("imgSelect").gameObject.SetActive(true);
			equipBtn.transform.Find("imgSelect").gameObject.SetActive(false);
			if(containerType == RewardContainerType.NORMAL){
				if(itemType == RewardItemType.EQUIP){
					currentVos = normalSoulList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51436);
					itemType = RewardItemType.SOUL;
					this.initView();
				}
			}else if(containerType == RewardContainerType.ADVANCE){
				if(itemType == RewardItemType.EQUIP){
					currentVos = advancedSoulList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51434);
					itemType = RewardItemType.SOUL;
					this.initView();
				}
			}
			break;
		case "equipBtn":
			soulBtn.transform.Find("imgSelect").gameObject.SetActive(false);
			equipBtn.transform.Find("imgSelect").gameObject.SetActive(true);
			if(containerType == RewardContainerType.NORMAL){
				if(itemType == RewardItemType.SOUL){
					currentVos = normalEquipList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51437);
					itemType = RewardItemType.EQUIP;
					this.initView();
				}
			}else if(containerType == RewardContainerType.ADVANCE){
				if(itemType == RewardItemType.SOUL){
					currentVos = advanceEquipList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51435);
					itemType = RewardItemType.EQUIP;
					this.initView();
				}
			}
			break;
		case "normalBtn":
			// Changing tier keeps the current item kind. Example: advanced plus equip becomes
			// normal plus equip, which selects normalEquipList and text 51437.
			normalBtn.transform.Find("imgSelect").gameObject.SetActive(true);
			advancedBtn.transform.Find("imgSelect").gameObject.SetActive(false);
			if(containerType == RewardContainerType.ADVANCE){
				containerType = RewardContainerType.NORMAL;
				if(itemType == RewardItemType.SOUL){
					currentVos = normalSoulList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51436);
					this.initView();
				}else if(itemType == RewardItemType.EQUIP){
					currentVos = normalEquipList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51437);
					this.initView();
				}
			}
			break;
		case "advancedBtn":
			normalBtn.transform.Find("imgSelect").gameObject.SetActive(false);
			advancedBtn.transform.Find("imgSelect").gameObject.SetActive(true);
			if(containerType == RewardContainerType.NORMAL){
				containerType = RewardContainerType.ADVANCE;
				if(itemType == RewardItemType.SOUL){
					currentVos = advancedSoulList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51434);
					this.initView();
				}else if(itemType == RewardItemType.EQUIP){
					currentVos = advanceEquipList;
					rewardInfoLab.text = GameTools.GetErrCodeText(51435);
					this.initView();
				}
			}
			break;
		case "mask":
			// Closes by panel id; the lists and view are not cleared here.
			GameTools.ClosePanelID(PANEL_ID.MainScene_JianZaoRewardPanel);
			break;
		}
	}
	//创建背包物品信息列表
	public void initView(){
		// Each entry becomes a two-element object array holding the box reward kind and an
		// ItemDrop that carries only type and id. That is the shape SpawnDragItems receives along
		// with the prefab path.
		ArrayList arrs = new ArrayList();
		foreach(CfgRewardShowVo vo in currentVos){
			arrs.Add(new object[]{
				vo.item_type == (int)RewardItemType.SOUL?BoxRewardType.soul:BoxRewardType.equip, new com.torlebex.xxjn.proto.ItemDrop()
				{
					type = vo.item_type==(int)RewardItemType.SOUL?(int)BoxRewardType.BOX_TYPE_HERO:(int)BoxRewardType.BOX_TABLE_SHIP_EQUIP,
					itemId=vo .id
				}
			});
		}
		//实例化物品格子
		string path = UI.DragItem.commonPrePath+"/"+UI.DragItem.daojukuang;
		// The coroutine runs on GameMain.Instance, so Unity ties its lifetime to that object, not
		// to this panel.
		GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(itemGrid,arrs, path,1,null,null,true));
		//设置ScrollView初始position
		scrollView.transform.localPosition = svPosition;
		UIPanel panel = scrollView.GetComponent<UIPanel>();
		panel.clipOffset = Vector2.zero;
	}
	//英雄排序
	public int heroSort(CfgRewardShowVo ciL,CfgRewardShowVo ciR){
		// Orders higher quality first: a quality 5 hero against a quality 3 hero returns -1, so
		// the 5 sorts earlier. Equal quality returns 0, and List.Sort is unstable, so ties may
		// come out in any order.
		ConfigHeroVo heroVoL = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t=>t.id == ciL.id);
		ConfigHeroVo heroVoR = GameMain.Instance.staticDataPool.configHeroPool._datapool.Find(t=>t.id == ciR.id);
		int n = 0;
		if(heroVoL.quality > heroVoR.quality){n=-1;}
		else if(heroVoL.quality == heroVoR.quality){n=0;}
		else{n = 1;}
		return n;
	}
}
