/*
 * Loads warship rows from a tab-separated table. Besides lookup by id, it gathers every row of a
 * given group whose belong field equals a given number, and logs each match.
 */
using System.Collections.Generic;

public class ConfigCfgMilitaryForcesWarShipVoPool
{
	public List<CfgMilitaryForcesWarShipVo> _datapool;

	public ConfigCfgMilitaryForcesWarShipVoPool()
	{
		_datapool = new List<CfgMilitaryForcesWarShipVo>();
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

			CfgMilitaryForcesWarShipVo vo = new CfgMilitaryForcesWarShipVo(lineArrayCache);

			_datapool.Add(vo);
		}
	}

	public CfgMilitaryForcesWarShipVo GetStaticDataVo(int id)
	{
		return _datapool.Find(p => { return p.id == id; });
	}

    public List<CfgMilitaryForcesWarShipVo> GetRelyOnShip (MilitaryManager.EnumMilitaryGroup team_id, int belong)
    {
        List<CfgMilitaryForcesWarShipVo> list = new List<CfgMilitaryForcesWarShipVo> ();

        // The scan covers all rows and keeps table order. When nothing matches, it returns an
        // empty list rather than null.
        for (int i = 0; i < _datapool.Count; i++) {
            if (_datapool [i].team_id == team_id && _datapool [i].belong == belong) {
                list.Add (_datapool [i]);
            }
        }
        if (list.Count > 0) {
            for (int i = 0; i < list.Count; i++) {
                // Writes one debug line per match, built from belong and ship_id. The log does not
                // change the returned list.
                JNDebugger.Debugger.Log ("母舰" + belong + ":前方必须击败-----------" + list [i].ship_id + "号母舰");
            }
        }
        return list;
    }
}
