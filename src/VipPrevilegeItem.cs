/*
 * Fills one VIP privilege card. It sets the VIP level title, clears the grid's old rows, then adds
 * one label row per used description among the ten pairs in the VIP description config and asks
 * the grid to reposition.
 */
using System;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class VipPrevilegeItem : DragItemPanel
{
	public int vipid;
	public UILabel vip_index;
	public UILabel vip_content;
	public UIGrid grid;
	public GameObject item;
	
	public CfgVipDescVo vo{ get; set; }
	//更新界面数据
	public override void InitModel(object curargs)
	{
		object[] objs = (object[])curargs;
		vipid = (int)objs [0];
		vo = (CfgVipDescVo)objs [1];
		{
			vip_index.text = "VIP" + vipid;
		}

		//添加
		int index = grid.transform.childCount;
		// Old rows are removed before new ones are added, so repeated InitModel calls do not stack
		// rows. Unity's Destroy is deferred to the end of the frame, so indexing by child position
		// stays valid during the loop.
		if (index > 0) {
			for(int i=0;i<index;i++)
			{
				GameObject.Destroy(grid.transform.GetChild (i).gameObject);
			}
		}


		addItem (grid.gameObject, item, vo.des1, vo.num1);
		addItem (grid.gameObject, item, vo.des2, vo.num2);
		addItem (grid.gameObject, item, vo.des3, vo.num3);
		addItem (grid.gameObject, item, vo.des4, vo.num4);
		addItem (grid.gameObject, item, vo.des5, vo.num5);
		addItem (grid.gameObject, item, vo.des6, vo.num6);
		addItem (grid.gameObject, item, vo.des7, vo.num7);
		addItem (grid.gameObject, item, vo.des8, vo.num8);
		addItem (grid.gameObject, item, vo.des9, vo.num9);
		addItem (grid.gameObject, item, vo.des10, vo.num10);

		grid.repositionNow = true;
	}
	
	void addItem(GameObject gridObj, GameObject itemObj, string desc, string num)
	{

		// A description of "0" marks an unused slot and adds no row.
		if (desc.Equals ("0")) {
			return;
		}

		GameObject childGameObject = NGUITools.AddChild (gridObj, itemObj);
		childGameObject.SetActive (true);
		childGameObject.GetComponent<UILabel> ().enabled = true;

		// A num of "0" shows the description alone; otherwise the number follows it in yellow
		// through the NGUI colour tag.
		if (!desc.Equals ("0") && (num.Equals ("0"))) {
			childGameObject.GetComponent<UILabel> ().text = GameTools.GetArrStringToString (new string[] {
				desc
			});
		} else {
			childGameObject.GetComponent<UILabel> ().text = GameTools.GetArrStringToString (new string[] {
				desc,
				"[ffff00]",
				num
			});
		}
	}
}
