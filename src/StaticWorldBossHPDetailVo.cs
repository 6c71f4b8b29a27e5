using System.Collections.Generic;

/// <summary>
/// World boss hp reward. id is the hp threshold in thousandths (0 is the kill); reward is the text
/// shown in the world notice, listDate the gold, diamonds and item it gives.
/// </summary>
public class StaticWorldBossHPDetailVo
{
    public int id;
    public string reward;
    public List<GameTools.itemDate> listDate = new List<GameTools.itemDate>();

    public StaticWorldBossHPDetailVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            reward = GameTools.GetErrCodeText(int.Parse(arr[1]));
            // Columns 2 to 5: gold, diamonds, item id and item count; zero amounts are left out.
            int gold = int.Parse(arr[2]);
            int diamond = int.Parse(arr[3]);
            int itemNum = int.Parse(arr[5]);
            if (gold > 0) listDate.Add(GameTools.SetItemData(0, gold, GameTools.ItemDataType.gold));
            if (diamond > 0) listDate.Add(GameTools.SetItemData(0, diamond, GameTools.ItemDataType.diamond));
            if (itemNum > 0) listDate.Add(GameTools.SetItemData(int.Parse(arr[4]), itemNum, GameTools.ItemDataType.item));
        }
    }
}
