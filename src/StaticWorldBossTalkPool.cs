/*
 * Loads world boss talk rows from a tab-separated table and finds a row by the boss_hp value it is
 * keyed on.
 */
using System.Collections.Generic;

public class StaticWorldBossTalkPool
{
    public List<StaticWorldBossTalkVo> _datapool;

    public StaticWorldBossTalkPool()
    {
        _datapool = new List<StaticWorldBossTalkVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            string[] lineArrayCache = lineArray[i].Split('\t');
            if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty)
            {
                return;
            }
            StaticWorldBossTalkVo vo = new StaticWorldBossTalkVo(lineArrayCache);
            _datapool.Add(vo);
        }
    }

    public StaticWorldBossTalkVo GetStaticDataVo(int hp)
    {
        // Matches on boss_hp rather than id and returns the first row whose boss_hp equals hp
        // exactly. A value that falls between table entries finds nothing and gives null.
        return _datapool.Find(p => { return p.boss_hp == hp; });
    }
}
