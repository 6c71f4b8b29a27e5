/*
 * Cell whose model is a PropertyMgr, announced through initModelSignal with the cell and the
 * model.
 */
using UnityEngine;

public class DragItemPanelV2 : DragItemPanel
{
    //----初始化
    public PropertyMgr model;

    //信号区
    public Callback<DragItemPanelV2 ,PropertyMgr> initModelSignal;

    public override void InitModel(System.Object curargs)
    {
        // Expects an object array with a PropertyMgr first; an empty array or another type makes
        // this throw.
        object[] args                   = (object[])curargs;

        this.model                      = (PropertyMgr) args[0];


        if (initModelSignal != null)
        {
            this.initModelSignal(this, this.model);
        }
    }
}
