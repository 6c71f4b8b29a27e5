/*
 * Plays an effect at a fixed world position with no rotation, on the FX sorting layer and not tied
 * to any unit.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SimepleSkillEffect : ISkillEffect
{
    public Vector3 pos;

    public override void Show()
    {
        base.Show();

        fx.transform.position = pos;

        fx.transform.rotation = Quaternion.identity;

        FreshView();
    }


    private void FreshView()
    {
        this.com.cfx_layMgr.SetBaseRenderLayer(SortingLayerName.FX);
    }

}
