/*
 * Grid cell that shows one soul unit. InitModel takes a SimpleSoulUnit as the first array element,
 * and InitView fills in its battle power, level, avatar, quality icon and a star display built
 * from soulId and refactor_num.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ZhuZhenSoulGrid : DragItemPanel
{
    public SimpleSoulUnit unit;
    public starManager starMgr;
    public UILabel battlePowerLabel;
    public UILabel levelLabel;
    public UI2DSprite avator;
    public UI2DSprite quality;

    public override void InitModel(object curargs)
    {
        object[] args = curargs as object[];

        unit = (SimpleSoulUnit)args[0];
        InitView();
    }

    public void InitView()
    {
        battlePowerLabel.text = string.Empty + unit.battlePower;
        levelLabel.text = unit.level.ToString();
        GameTools.ShowSoulQIcon(avator, unit.soulId);
        NGUITools.ShowSoulStar(starMgr, unit.soulId, unit.refactor_num);
        GameTools.ShowQualityIcon(quality, unit.quality);
    }
}
