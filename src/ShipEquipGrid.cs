/*
 * A grid item whose InitModel ignores its argument and whose Close only calls the base.
 */
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using DG.Tweening;

public class ShipEquipGrid : DragItemPanel
{
	#region override
	public override void InitModel(object curargs)
	{
		
	}
	
	public override void Close()
	{
		base.Close();
	}
	#endregion
}
