using System.Collections;
using UnityEngine;
using CyraNia.Resource;
using com.torlebex.xxjn.proto;

/// <summary>
/// The game's own helpers on NGUITools: loading assets, turning reward texts into reward grids,
/// spawning list items under grids, and showing hero and ship icons.
/// </summary>
public static partial class NGUITools
{
    /// <summary>ItemDrop.type of a plain item, a hero (soul) and a ship.</summary>
    const int DropItem = 0, DropSoul = 1, DropShip = 2;

    /// <summary>The small reward cell (a BoxItemGrid) that reward grids are filled with.</summary>
    static string itemGridPath { get { return UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang; } }

    /// <summary>Loads from the asset bundles when GameMain uses them, else from Resources.</summary>
    public static T LoadAsset<T>(string path) where T : Object
    {
        if (GameMain.Instance.useAssetBundle)
        {
            ResourceUnit unit = UnitySingleton<ResourcesManager>.Instance.loadRelyImmediate(path);
            return unit != null ? unit.Asset as T : null;
        }
        return Resources.Load<T>(path);
    }

    /// <summary>
    /// Reads a table's reward text "type:id:num;type:id:num" (types as in BoxRewardType), at most
    /// limit entries: currency types add num to their amount (id unused), soul, ship and item types
    /// add an ItemDrop of that id and num.
    /// </summary>
    public static CommonReward ParseReward(string reward, int limit = int.MaxValue)
    {
        CommonReward result = new CommonReward();
        if (string.IsNullOrEmpty(reward)) return result;
        int count = 0;
        foreach (string entry in reward.Split(';'))
        {
            if (count >= limit) break;
            string[] f = entry.Split(':');
            if (f.Length < 3) continue;
            int id = int.Parse(f[1].Trim()), num = int.Parse(f[2].Trim());
            switch ((BoxRewardType)int.Parse(f[0].Trim()))
            {
                case BoxRewardType.energy: result.energy += num; break;
                case BoxRewardType.gold: result.gold += num; break;
                case BoxRewardType.diamond: result.diamond += num; break;
                case BoxRewardType.jade: result.jade += num; break;
                case BoxRewardType.arenaScore: result.arenaScore += num; break;
                case BoxRewardType.soul: result.item.Add(new ItemDrop { type = DropSoul, itemId = id, num = num }); break;
                case BoxRewardType.ship: result.item.Add(new ItemDrop { type = DropShip, itemId = id, num = num }); break;
                case BoxRewardType.item: result.item.Add(new ItemDrop { type = DropItem, itemId = id, num = num }); break;
                default: continue;
            }
            count++;
        }
        return result;
    }

    /// <summary>
    /// One object[] { BoxRewardType, value } per part of the reward, as BoxItemGrid.InitModel takes
    /// it: the non-zero currencies with their amount, then every drop as { item, ItemDrop }.
    /// </summary>
    public static ArrayList ParseArrayList(CommonReward reward)
    {
        ArrayList list = new ArrayList();
        if (reward == null) return list;
        AddAmount(list, BoxRewardType.energy, reward.energy);
        AddAmount(list, BoxRewardType.gold, reward.gold);
        AddAmount(list, BoxRewardType.diamond, reward.diamond);
        AddAmount(list, BoxRewardType.jade, reward.jade);
        AddAmount(list, BoxRewardType.arenaScore, reward.arenaScore);
        foreach (ItemDrop drop in reward.item) list.Add(new object[] { BoxRewardType.item, drop });
        return list;
    }

    static void AddAmount(ArrayList list, BoxRewardType type, int amount)
    {
        if (amount != 0) list.Add(new object[] { type, amount });
    }

    /// <summary>
    /// Fills the grid with one reward cell per part of the reward (replacing its cells); showName
    /// also labels each cell, maxPerLine &gt; 0 sets the grid's cells per row.
    /// </summary>
    public static void ShowCommonReward(UIGrid grid, CommonReward reward, bool showName = false, int maxPerLine = 0)
    {
        if (maxPerLine > 0) grid.maxPerLine = maxPerLine;
        Callback<DragItemPanel> onSpawn = null;
        if (showName) onSpawn = item => ((BoxItemGrid)item).ShowName(((BoxItemGrid)item).args);
        GameTools.SpawnDragItems(grid, ParseArrayList(reward), itemGridPath, 1f, onSpawn);
    }

    public static void ShowCommonReward(UIGrid grid, string reward, int limit)
    {
        ShowCommonReward(grid, ParseReward(reward, limit));
    }

    /// <summary>A reward cell (BoxItemGrid) under the parent.</summary>
    public static GameObject SpawnItemGrid(GameObject parent)
    {
        return GameTools.AddChild(parent, itemGridPath);
    }

    /// <summary>
    /// Coroutine: one item of the prefab under the grid per entry of args (after closing the grid's
    /// items when isClear), one a frame; each gets its entry through InitModel and is handed to
    /// onSpawn. The grid is then laid out and onAllFinished runs.
    /// </summary>
    public static IEnumerator SpawnDragItems(UIGrid grid, ArrayList args, string prefabPath, float scale = 1f,
        Callback<DragItemPanel> onSpawn = null, Callback onAllFinished = null, bool isClear = true)
    {
        return SpawnItems(grid.transform, args, prefabPath, scale, onSpawn, onAllFinished, isClear, () =>
        {
            grid.Reposition();
            grid.repositionNow = true;
        });
    }

    public static IEnumerator SpawnDragItems(UITable table, ArrayList args, string prefabPath, float scale = 1f,
        Callback<DragItemPanel> onSpawn = null, Callback onAllFinished = null, bool isClear = true)
    {
        return SpawnItems(table.transform, args, prefabPath, scale, onSpawn, onAllFinished, isClear, () =>
        {
            table.Reposition();
            table.repositionNow = true;
        });
    }

    /// <summary>As SpawnDragItems, under any parent, leaving the items where the prefab puts them.</summary>
    public static IEnumerator SpawnDragItemsWithNoGridSort(Transform parent, ArrayList args, string prefabPath, float scale = 1f,
        Callback<DragItemPanel> onSpawn = null, Callback onAllFinished = null, bool isClear = true)
    {
        return SpawnItems(parent, args, prefabPath, scale, onSpawn, onAllFinished, isClear, null);
    }

    static IEnumerator SpawnItems(Transform parent, ArrayList args, string prefabPath, float scale,
        Callback<DragItemPanel> onSpawn, Callback onAllFinished, bool isClear, Callback layout)
    {
        if (isClear) CloseItems(parent);
        for (int i = 0; args != null && i < args.Count; i++)
        {
            DragItemPanel item = SpawnItem(parent.gameObject, prefabPath, scale, i, args[i]);
            if (onSpawn != null) onSpawn(item);
            yield return null;
            if (parent == null) yield break;
        }
        if (layout != null) layout();
        if (onAllFinished != null) onAllFinished();
    }

    /// <summary>
    /// Coroutine: for each ArrayList of rows, a row of rowPath (a DragItemPanelList) under the grid,
    /// one row a frame, with an item of itemPath per entry under the row's own grid; the row gets
    /// each item, then onRowSpawn gets the row. The grid's old rows are closed first.
    /// </summary>
    public static IEnumerator SpawnDrag2dArrayItems(UIGrid grid, string rowPath, ArrayList[] rows, string itemPath,
        float scale = 1f, Callback<DragItemPanelList> onRowSpawn = null, Callback onAllFinished = null)
    {
        CloseItems(grid.transform);
        for (int r = 0; rows != null && r < rows.Length; r++)
        {
            GameObject rowObject = GameTools.AddChild(grid.gameObject, rowPath);
            rowObject.name = rowObject.name + r;
            DragItemPanelList row = rowObject.GetComponent<DragItemPanelList>();
            UIGrid rowGrid = rowObject.GetComponentInChildren<UIGrid>();
            GameObject holder = rowGrid != null ? rowGrid.gameObject : rowObject;
            for (int i = 0; i < rows[r].Count; i++)
            {
                DragItemPanel item = SpawnItem(holder, itemPath, scale, i, rows[r][i]);
                if (row != null) row.CallBackWhenItemSpawn(item);
            }
            if (rowGrid != null) rowGrid.Reposition();
            if (row != null)
            {
                row.CallBackWhenRowFinished();
                if (onRowSpawn != null) onRowSpawn(row);
            }
            yield return null;
            if (grid == null) yield break;
        }
        grid.Reposition();
        grid.repositionNow = true;
        if (onAllFinished != null) onAllFinished();
    }

    /// <summary>An item of the prefab under the parent, named with its index, scaled, given its data.</summary>
    static DragItemPanel SpawnItem(GameObject parent, string prefabPath, float scale, int index, object data)
    {
        GameObject go = GameTools.AddChild(parent, prefabPath);
        go.name = go.name + index;
        go.transform.localScale *= scale;
        DragItemPanel item = go.GetComponent<DragItemPanel>();
        item.InitModel(data);
        item.TriggeriInitModelSignal();
        return item;
    }

    /// <summary>Closes the spawned rows and items under the parent; they leave it at once.</summary>
    static void CloseItems(Transform parent)
    {
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Transform child = parent.GetChild(i);
            DragItemPanelList row = child.GetComponent<DragItemPanelList>();
            DragItemPanel item = child.GetComponent<DragItemPanel>();
            if (row != null) row.Close();
            else if (item != null) item.CloseImmediate();
            else continue;
            if (child != null) child.parent = null;
        }
    }

    /// <summary>Lights one star per quality level: the hero's base quality raised by each refactor.</summary>
    public static void ShowSoulStar(this starManager stars, long soulId, int refactorNum)
    {
        stars.SetStar(GameTools.GetCfgHero(soulId).quality + refactorNum);
    }

    public static void ShowSoulIcon(UI2DSprite sprite, long soulId)
    {
        GameTools.ShowSoulQIcon(sprite, soulId);
    }

    /// <summary>Tints the frame by quality: an owned hero's (id is its dbId), else the configured hero's.</summary>
    public static void ShowSoulQQualityIcon(UI2DSprite sprite, long id)
    {
        var heros = GameMain.Instance.dataPool.herosDic;
        int quality = heros != null && heros.ContainsKey(id) ? heros[id].quality : GameTools.GetCfgHero(id).quality;
        GameTools.ShowQualityIcon(sprite, quality);
    }

    public static void ShowMotherShipQQualityPicIcon(UI2DSprite sprite, long shipId)
    {
        CfgShipVo vo = GameMain.Instance.staticDataPool.configShipPool._datapool.Find(t => t.id == shipId);
        GameTools.ShowQualityIcon(sprite, vo.quality);
    }

    public static void ShowTowerEventIcon(UI2DSprite sprite, int eventId)
    {
        string fileName = ResourcePath.Icon.towerEventPrePath + "/" + eventId;
        sprite.sprite2D = GameTools.LoadAssetIconByType(fileName, ResourceCommon.MainDirectType.IconTowerEvent);
    }

    /// <summary>Greys the button and shows it disabled; it takes no clicks.</summary>
    public static void SetButtonStateGreyDisabled(UIButton button)
    {
        button.defaultColor = Color.grey;
        button.SetState(UIButtonColor.State.Disabled, true);
        button.isEnabled = false;
    }

    public static void SetButtonStateNormal(UIButton button)
    {
        button.defaultColor = Color.white;
        button.isEnabled = true;
        button.SetState(UIButtonColor.State.Normal, true);
    }

    /// <summary>Adds the T of the object and of everything under it, inactive ones too, to the list.</summary>
    public static void GetComponentsInChildren<T>(Transform root, System.Collections.Generic.List<T> list) where T : Component
    {
        list.AddRange(root.GetComponentsInChildren<T>(true));
    }
}
