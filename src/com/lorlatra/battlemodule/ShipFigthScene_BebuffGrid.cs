/*
 * Shows one buff cell for a mothership in the ship fight. InitModel reads the side, the buff type
 * and an optional config id and level, builds the view, then registers the cell with
 * ShipFightScene_BebuffGrid_Model. A click goes through that model, which opens this cell's
 * description and closes the others.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	/// <summary>
	/// Class ShipFigthScene_BebuffGrid.
	/// </summary>
	public class ShipFigthScene_BebuffGrid : DragItemPanel
	{
		#region 字段
		/// <summary>
		/// The type of the side.
		/// </summary>
		public SideType sideType;

		/// <summary>
		/// The type of the ship equip buff.
		/// </summary>
		public ShipEquipBuffType shipEquipBuffType;
		/// <summary>
		/// A nonzero emcId selects a cfg_ship_buff entry for the description and switches the
		/// strength text to text 501 filled with level.
		/// </summary>
		public int emcId;
		public int level;
		#endregion

		#region 公共类成员
		/// <summary>
		/// The icon.
		/// </summary>
		public UI2DSprite icon;
		/// <summary>
		/// The strength.
		/// </summary>
		public UILabel strength;
		public GameObject desPanel;
		public UILabel desLabel;
		#endregion

		#region 公共方法
		/// <summary>
		/// Inits the model.
		/// </summary>
		/// <param name="curargs">Curargs.</param>
		public override void InitModel (object curargs)
		{
			object[] args = (object[])curargs;
			// Both arguments must be boxed ints; they are cast to the enums. Indices 2 and 3 are
			// optional, and when they are absent emcId and level keep their current values.
			sideType =(SideType)((int)args [0]);
			shipEquipBuffType = (ShipEquipBuffType)((int)args [1]);
			if(args.Length > 2)
			{
				emcId =  ((int)args [2]);
			}
			if(args.Length > 3)
			{
				level =  ((int)args [3]);
			}
			InitView ();
			// Registration comes after the view is built, so the model's list only receives cells
			// that went through InitView.
			Singleton<ShipFightScene_BebuffGrid_Model>.Instance.AddShipBebuff(this);
		}
		#endregion
		#region 公共方法
		public void InitView()
		{
			// The description starts hidden on every init. onClick is assigned rather than added
			// to, so repeated inits do not stack handlers.
			desPanel.SetActive(false);
			UIEventListener.Get (gameObject).onClick = OnBtnClock;
			// The Left side reads the left mothership. Any other side value reads the right one.
			MotherShipData motherShipData = (SideType.Left == sideType) ? (GameMain.Instance.dataPool.shareFightData.leftMotherShip):(GameMain.Instance.dataPool.shareFightData.rightMotherShip);
			System.Collections.Generic.List<MotherShipData.ShipEquipData.ECMInfo> listEcmInfo;
			// When the ship has entries for this buff type, the shown level is the sum of their
			// strengths. For example, strengths 2 and 3 show "Lv5" unless emcId overrides it.
			if(motherShipData.EcmInfos.TryGetValue(shipEquipBuffType, out listEcmInfo))
			{
				GameTools.ShowMoterShipEquipBuffIcon(icon, shipEquipBuffType);
				int tmp = 0;
				listEcmInfo.ForEach(t =>
				{
					tmp += t.strength;
				});
				strength.text = "Lv" + tmp;
				if(emcId != 0)
				{
					cfg_ship_buff cfgShipBuff = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[emcId];
					if(cfgShipBuff != null)
					{
						desLabel.text = cfgShipBuff.des;
					}
					strength.text = GameTools.GetErrCodeText(501, level.ToString());
				}

			}
			else if((int)(shipEquipBuffType) >= (int)(ShipEquipBuffType.any_tool) && (int)(shipEquipBuffType) <= (int)(ShipEquipBuffType.item_rate))
			{
				GameTools.ShowMoterShipEquipBuffIcon(icon, shipEquipBuffType);
				strength.text = "Lv" + level;
				if(emcId != 0)
				{
					cfg_ship_buff cfgShipBuff = Singleton<StaticDataPool>.Instance.configShipBuffPool._datapool[emcId];
					if(cfgShipBuff != null)
					{
						desLabel.text = cfgShipBuff.des;
					}
					strength.text = GameTools.GetErrCodeText(501, level.ToString());
				}
			}
			else
			{
				// Any other type leaves the icon and strength label unset.
				JNDebugger.Debugger.Log("this? ");
			}
		}
		private void OnBtnClock(GameObject go)
		{
			Singleton<ShipFightScene_BebuffGrid_Model>.Instance.RefreshShipBuffDes(this);
		}
		/// <summary>
		/// Unity's bool test on desPanel skips the call when no panel is assigned.
		/// </summary>
		public void ShowOrHideDes(bool flagState)
		{
			if(desPanel)
			{
				desPanel.SetActive(flagState);
			}
		}
		#endregion
	}
}
