/*
 * Plays an area effect at a world point, mirrored horizontally when it faces left. Its sorting is
 * chosen only once, on the first Update after Show, not inside Show. Ground effects go to the
 * Environment layer. Other effects go on the Army layer just above the highest-sorted target. The
 * targets come either from a width-by-height box scan over every unit of every side, or from the
 * goals list that was passed in. When no target is found, the effect falls back to the FX layer.
 */
using System;
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class SkillAreanEffectV2 : ISkillEffect
{
    public Vector3 pos;

    public bool isFacingRight;

    public bool isGround;

    public bool isArenaJudge;

    public List<NormalControl> goals;


    public float width;

    public float height;

    private bool isFindTargs;

    public override void Show()
    {
        base.Show();

        fx.transform.position = pos;

        fx.transform.rotation = Quaternion.identity;

        // An x scale of -1 flips the visual so it faces left.
        fx.transform.localScale = !isFacingRight ? new Vector3(-1, 1, 1) : Vector3.one;
        
        isFindTargs = false;
    }


    public override void Update()
    {
        base.Update();

        if (!isFindTargs)
        {
            // The flag is set before FreshView so the target search and sorting run only on the
            // first Update.
            isFindTargs = true;

            FreshView();
        }
    }


    private void FreshView()
    {

        if (isGround)
        {
            this.com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.Environment);
        }
        else
        {
            this.com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.Army);

            List<NormalControl> tmpGoals = new List<NormalControl>();

            if (isArenaJudge)
            {
                for (int i = 0; i < ArmyManager.Current.sides.Length; i++)
                {
                    var item = ArmyManager.Current.sides[i];
                    for (int j = 0, listCount = item.allArmyList.Count; j < listCount; j++)
                    {
                        var item2 = item.allArmyList[j];
                        for (int k = 0, count = item2.nomalControlList.Count; k < count; k++)
                        {
                            var item3 = item2.nomalControlList[k];
                            // The box is centred on the effect and runs half the width and height
                            // each way. For example, with width 4 a unit is kept only when its
                            // horizontal distance is 2 or less.
                            if (Mathf.Abs(item3.transform.position.x - fx.transform.position.x) > width * 0.5f)
                            {
                                continue;
                            }

                            if (Mathf.Abs(item3.transform.position.y - fx.transform.position.y) > height * 0.5f)
                            {
                                continue;
                            }

                            tmpGoals.Add(item3);
                        }
                    }
                }
            }
            else
            {
                // The caller's list is used as given, not copied.
                tmpGoals = goals;
            }

            if (tmpGoals.Count > 0)
            {
                // Sorts highest order first, so index 0 is the frontmost target. For example,
                // orders 10, 30 and 20 give 30, and the effect goes to 30 + FxRenderIndex.
                tmpGoals = tmpGoals.OrderByDescending(t => t.layerMgr.curSortingOrder).ToList();

                
                this.com.cfx_layMgr.SetBaseRenderOrder(tmpGoals[0].layerMgr.curSortingOrder + GlobalFightConfig.FxRenderIndex);

                if (fx != null && tmpGoals[0] != null && fx.name != null && tmpGoals[0].name != null)
                {
                    JNDebugger.Debugger.Log(" ................... " + fx.name + " curSortingOrder => " + tmpGoals[0].name);
                }   
            }
            else
            {
                // With no target there is nothing to sort against, so the layer moves from Army to
                // FX.
                this.com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.FX);

                if (fx != null && fx.name != null)
                {
                    JNDebugger.Debugger.Log(" tmpGoals.Count == 0 .............. " + fx.name);
                }
            }
        }
    }
    
}
