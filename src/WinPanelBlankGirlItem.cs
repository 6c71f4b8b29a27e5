/*
 * Sets a tip label from the item index given to InitModel. Indexes 0 to 2 always use one text, and
 * indexes 3 to 5 each compare the role level with their own client constant.
 */
using UnityEngine;

public class WinPanelBlankGirlItem : DragItemPanel
{
    public UILabel labTips;

    private int indexItem;

    public override void InitModel(object curargs)
    {
        object[] paras = curargs as object[];

        indexItem = (int)paras[0];
        InitLabel(indexItem);

    }

    private void InitLabel(int index)
    {
        string text = null;
        switch (index)
        {
            case 0:
            case 1:
            case 2:
                text = GameTools.GetErrCodeText(3136);
                break;
            case 3:
                text = GetErrcodeString(GameTools.GetConstForClientValue(68));
                break;
            case 4:
                text = GetErrcodeString(GameTools.GetConstForClientValue(69));
                break;
            case 5:
                text = GetErrcodeString(GameTools.GetConstForClientValue(70));
                break;
            default:
                break;

        }
        // Other indexes leave the label unchanged.
        if (text != null)
        {
            labTips.text = text;
        }

    }

    private string GetErrcodeString(int soulBattleLevel)
    {
        ///是不是已经开放
        if (Singleton<DataPool>.Instance.roleInfo.level > soulBattleLevel)
        {
            return GameTools.GetErrCodeText(3136);
        }
        return GameTools.GetErrCodeText(3137, new string[] { soulBattleLevel.ToString() });
    }



}
