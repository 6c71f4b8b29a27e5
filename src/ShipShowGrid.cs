/*
 * A tile that keeps a Ship's dbId and shipId, passed as the first element of curargs, and draws
 * that ship's picture.
 */
using UnityEngine;

public class ShipShowGrid : DragItemPanel
{
    public UI2DSprite icon;
    public long shipDBId;
    public int shipId;

    public override void InitModel(object curargs)
    {
        object[] curArgs = (object[])curargs;
        Ship ship = (Ship)curArgs[0];
        shipDBId = ship.dbId;
        shipId = ship.shipId;

        InitView();
    }

    void InitView()
    {
        GameTools.ShowMotherShipPicIcon(icon, shipId);
    }
}
