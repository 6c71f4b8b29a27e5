using System.Collections;
using UnityEngine;

/// <summary>
/// The game's addition to UIGrid: spawning list items under the grid.
/// </summary>
public partial class UIGrid
{
    /// <summary>Coroutine: as NGUITools.SpawnDragItems on this grid.</summary>
    public IEnumerator SpawnDragItems(ArrayList args, string prefabPath, float scale = 1f,
        Callback<DragItemPanel> onSpawn = null, Callback onAllFinished = null, bool isClear = true)
    {
        return NGUITools.SpawnDragItems(this, args, prefabPath, scale, onSpawn, onAllFinished, isClear);
    }
}
