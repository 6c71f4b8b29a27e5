/*
 * Fills one win-streak reward row from a CfgWarWinVo. The reward name and amount come from the
 * first non-zero field among gold, diamond and item, checked in that order. The streak count is
 * always written.
 */
using UnityEngine;
using JNDebugger;
using com.torlebex.xxjn.proto;


/************************************
连胜宝箱组件
**********************************/

public class MilitaryArrWinItemPanle:MonoBehaviour
{
    /// 连续胜利次数
    public UILabel labContinuous;
    /// 奖励物品数量
    public UILabel labMoney;
    /// 物品类型
    public UILabel labGoodsTypeName;

    public void SetViewPanelData(CfgWarWinVo vo)
    {
        // If gold, diamond and item are all zero, both reward labels keep their previous text.
        if (vo.gold != 0)
        {
            //金币
            labGoodsTypeName.text = GameTools.GetErrCodeText(1019);
            labMoney.text = vo.gold.ToString();

        }
        else if (vo.diamond != 0)
        {
            //钻石
            labGoodsTypeName.text = GameTools.GetErrCodeText(1018);
            labMoney.text = vo.diamond.ToString();
        }
        else if (vo.item != 0)
        {
            //物品
            labGoodsTypeName.text = GameTools.GetItemName(vo.item);
            // For items, vo.item is only the id used to look up the name; the amount shown is
            // vo.num.
            labMoney.text = vo.num.ToString();
        }

        //连胜次数
        labContinuous.text = vo.win_count.ToString();
    }


}
