/*
 * Drives a buff visual that alternates between drawing in front of and behind its owner on a
 * repeating timetable. Show starts the countdown from the first entry of time. Each FreshView
 * call, made every frame through the base Update, subtracts the frame time. When an entry runs
 * out, FreshView flips isStartFront, moves to the next entry (wrapping to the first) and re-sorts
 * the visual against the owner's current order.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class Buff_1034_Effect : Buff_Or_DeBuffEffect
{     
    public bool isStartFront;

    public float[] time;

    private int cursor;

    private float curTimer;
    
    public override void Show()
    {
        base.Show();

        cursor = 0;

        // time needs at least one entry; an empty array throws here.
        curTimer = time[cursor];

        
    }
    public override void FreshView()
    {
        if (owner != null)
        {
            curTimer -= Time.deltaTime;

            if (curTimer < 0)
            {
                isStartFront = !isStartFront;


                // Wraps around the array. For example, with time {0.5, 1.5} the cursor goes 0, 1,
                // 0, 1, so the side switches after 0.5 s, then after 1.5 s, and so on.
                cursor = ((cursor + 1) % time.Length);

                curTimer = time[cursor];
            }


            if (isStartFront)
            {
                com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.Army);

                com.cfx_layMgr.SetBaseRenderOrder(owner.layerMgr.curSortingOrder + GlobalFightConfig.FxRenderIndex);
            }
            else
            {
               com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.Army);

               com.cfx_layMgr.SetBaseRenderOrder(owner.layerMgr.curSortingOrder - GlobalFightConfig.FxRenderIndex);
            }

            if (isFacingEffect)
            {
                fx.transform.localEulerAngles = new Vector3(0, (!owner.isFacingRight) ? 180 : 0, 0);
            }
        }
    }


}
