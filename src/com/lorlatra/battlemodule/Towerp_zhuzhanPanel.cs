/*
 * Shows the friends available to help in a tower fight. The label shows remaining cheers as
 * maxCheerNum minus cheerNum over maxCheerNum, so a maximum of 3 with 1 used reads "2/3". The grid
 * gets one item per friend in FightModel.zhuzheng_friends, built from its rid. The close button
 * asks FightCtrl to close the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static UI;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule{
	public class Towerp_zhuzhanPanel : PanelUnit {
		/// <summary>
		/// Label, grid and close button are all read from index 0 of basePanel's arrays, so the
		/// prefab must put these widgets first.
		/// </summary>
		public UILabel zhuZhengLabel {
			get { return basePanel.label[0]; }
		}
		public UIGrid zhuZhengGrid {
			get { return basePanel.grid[0]; }
		}
		public GameObject closeBtn {
			get { return basePanel.btns[0]; }
		}
		
		
		public override void InitWidget(){
			// Assignment replaces any earlier handler, so repeated InitWidget calls leave one
			// click callback.
			UIEventListener.Get(closeBtn).onClick = OnClick;
			
		}
		public override void OnEnable(){
			InitView();
		}
		#region 
		
		public void OnClick(GameObject btn){
			Singleton<FightCtrl>.Instance.CloseZhuZhenSoulPanel();
		}

	
		#endregion
		
		#region local method
		private void InitView(){
			
			zhuZhengLabel.text = (SystemDataContant.maxCheerNum - Singleton<TowerModel>.Instance.cheerNum)+"/"+SystemDataContant.maxCheerNum;
			
			ArrayList arrayList = new ArrayList();
			
			List<CheerFriendInfoUnit> zhuzhengInfos = Singleton<FightModel>.Instance.zhuzheng_friends;
			foreach( CheerFriendInfoUnit info in zhuzhengInfos){
				// Each grid item is created from the friend's rid alone.
				arrayList.Add(new object[]{info.rid});
			}
			
			string itemPath = DragItem.battlePrePath+"/"+DragItem.ReadyFightScene_ZhuZhengSoulGrid;
			GameMain.Instance.StartCoroutine(NGUITools.SpawnDragItems(basePanel.grid[0], arrayList, itemPath));
			
		}
		
		#endregion
	}
}
