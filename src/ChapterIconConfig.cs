using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Layout asset of a chapter map: where each stage (ectype) icon sits, and the speeds and delays
/// of the chapter-open animation (seconds; speeds in units per second).
/// </summary>
public class ChapterIconConfig : ScriptableObject
{
    [System.Serializable]
    public class LevelConfig
    {
        public int ectypeid;
        public Vector3 localPos;
    }

    public List<LevelConfig> levelConfigs = new List<LevelConfig>();
    public float chapter_move_speed;
    public float chapter_move_delay;
    public float line_move_speed;
    public float pass_level_fx_delay;
    public float chaper_level_fx_delay;
}
