/*
 * Fills one boss-fight damage row: the hero frame comes from the soul, the damage figure from the
 * harm record, and the star figure stays 0 unless the soul is on the special list.
 */
using UnityEngine;
using CyraNia;
using com.lorlatra.battlemodule;


//Boss战玩家武将伤害项
public class BossSoulHarmItem : MonoBehaviour {

    public HeroFramePanel heroPanel;
    public UILabel labHram;//伤害值
    public UILabel labHramStar;
    //设置界面
    public void InitView(com.torlebex.xxjn.proto.CacheSoul soul, CacheSoulHarm harm)
    {
        labHramStar.text = "0";
        heroPanel.SetViewType(HeroFramePanel.ViewType.Default);
        heroPanel.SetViewDate(soul);
        labHram.text = harm.nHarm.ToString();

        // Souls on the special list show half the damage in both labels, using integer division: 7
        // becomes 3.
        for (int i = 0; i < Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId.Count; i++)
        {
            if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId[i] == soul.soulId)
            {
                this.labHram.text = (harm.nHarm / 2).ToString();
                this.labHramStar.text = this.labHram.text;
            }
        }
       
    }
}
