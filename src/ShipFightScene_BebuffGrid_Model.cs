/*
 * Keeps a list of the debuff cells registered in the ship fight and remembers which one has its
 * description open. Each cell adds itself when it is set up and sends its clicks to
 * RefreshShipBuffDes, which opens that cell and closes every other listed cell, or closes it if it
 * was already open.
 */
using System.Collections.Generic;
public class ShipFightScene_BebuffGrid_Model : Singleton<ShipFightScene_BebuffGrid_Model>
{
	/// <summary>
	/// Adding the same cell twice stores it twice, because AddShipBebuff does not check for
	/// duplicates.
	/// </summary>
	List<com.lorlatra.battlemodule.ShipFigthScene_BebuffGrid> listShipBebuff = new List<com.lorlatra.battlemodule.ShipFigthScene_BebuffGrid>();
	/// <summary>
	/// The cell whose description is open now, or null when none is open.
	/// </summary>
	private com.lorlatra.battlemodule.ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid;
	public ShipFightScene_BebuffGrid_Model ()
	{
	}
	public void AddShipBebuff(com.lorlatra.battlemodule.ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid)
	{
		// A null cell is ignored, so the loop in RefreshShipBuffDes never sees a null entry.
		if(shipFigthSceneBebuffGrid != null)
		{
			listShipBebuff.Add(shipFigthSceneBebuffGrid);
		}
	}
	public void ClearShipBebuff()
	{
		listShipBebuff.Clear();
	}
	public void DeleteShipBebuff(com.lorlatra.battlemodule.ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid)
	{
		if(listShipBebuff.Contains(shipFigthSceneBebuffGrid))
		{
			listShipBebuff.Remove(shipFigthSceneBebuffGrid);
		}
	}
	/// <summary>
	/// If cell A is open and A is clicked again, A closes and the open cell goes back to null. If
	/// cell B is clicked instead, the loop shows B and hides A and every other cell. A cell that is
	/// not in the list is never opened, and the remembered cell is left as it was.
	/// </summary>
	public void RefreshShipBuffDes(com.lorlatra.battlemodule.ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid)
	{
		if(this.shipFigthSceneBebuffGrid == shipFigthSceneBebuffGrid)
		{
			shipFigthSceneBebuffGrid.ShowOrHideDes(false);
			this.shipFigthSceneBebuffGrid = null;
		}
		else
		{
		for(int i = 0; i < listShipBebuff.Count; i ++)
		{
				com.lorlatra.battlemodule.ShipFigthScene_BebuffGrid tmpShipFigthScene_BebuffGrid = listShipBebuff[i];
				if(tmpShipFigthScene_BebuffGrid == shipFigthSceneBebuffGrid)
				{
				tmpShipFigthScene_BebuffGrid.ShowOrHideDes(true);
					this.shipFigthSceneBebuffGrid = shipFigthSceneBebuffGrid;
			}
			else
			{
				tmpShipFigthScene_BebuffGrid.ShowOrHideDes(false);
			}
		}
		}
	}
}
