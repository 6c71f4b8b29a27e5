using System.Collections.Generic;

/// <summary>
/// World boss rank reward. id is the first rank the row covers (up to the next row's id);
/// listDate is the gold, diamonds and item it gives.
/// </summary>
public class StaticWorldBossRankAwardVo
{
    public int id;
    public List<GameTools.itemDate> listDate = new List<GameTools.itemDate>();

    public StaticWorldBossRankAwardVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            // Columns 1 to 4: gold, diamonds, item id and item count; zero amounts are left out.
            int gold = int.Parse(arr[1]);
            int diamond = int.Parse(arr[2]);
            int itemNum = int.Parse(arr[4]);
            if (gold > 0) listDate.Add(GameTools.SetItemData(0, gold, GameTools.ItemDataType.gold));
            if (diamond > 0) listDate.Add(GameTools.SetItemData(0, diamond, GameTools.ItemDataType.diamond));
            if (itemNum > 0) listDate.Add(GameTools.SetItemData(int.Parse(arr[3]), itemNum, GameTools.ItemDataType.item));
        }
    }
}
