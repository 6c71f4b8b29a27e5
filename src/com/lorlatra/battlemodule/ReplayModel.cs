/*
 * Replay containers: records map a float key to a ReplayData holding a unit type, a unit id and an
 * ActCommand, and seeds form a separate float-keyed int table.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class ReplayData
    {
        public UnitType curUnitType;
        public int curId = 0;
        public ActCommand actCommand;
    }

    public class ReplayModel
    {
        public Dictionary<float, ReplayData> replayDataRecords = new Dictionary<float, ReplayData>();
        public Dictionary<float, int> seeds = new Dictionary<float, int>();
    }
}
