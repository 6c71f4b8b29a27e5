/*
 * Plays an effect at a world position and sorts it on the Army layer relative to its owner. Ground
 * effects go FxRenderIndex below the owner and others go FxRenderIndex above. The order is set
 * once in Show and is never refreshed, so later changes to the owner's order are not followed.
 * owner must be set before Show.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SkillSingleEffect : ISkillEffect
{
    public Vector3 pos;

    public NormalControl owner;

    public bool isGround;

    public override void Show()
    {
        base.Show();

        fx.transform.position = pos;

        fx.transform.rotation = Quaternion.identity;

        com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.Army);

        if (isGround)
        {
            com.cfx_layMgr.SetBaseRenderOrder(owner.layerMgr.curSortingOrder - GlobalFightConfig.FxRenderIndex);
        }
        else
        {
            com.cfx_layMgr.SetBaseRenderOrder(owner.layerMgr.curSortingOrder + GlobalFightConfig.FxRenderIndex);
        }
    }
    
}
