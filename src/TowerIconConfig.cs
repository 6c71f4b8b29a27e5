using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Layout asset of the tower map (DragItem/BattleScene/tower): where each tower node's icon, box
/// and event mark sit, by tower id.
/// </summary>
public class TowerIconConfig : ScriptableObject
{
    [System.Serializable]
    public class TowerConfig
    {
        public int towerId;
        public Vector3 iconPos;
        public Vector3 boxIconPos;
        public Vector3 eventIconPos;
    }

    public List<TowerConfig> towers = new List<TowerConfig>();
}
