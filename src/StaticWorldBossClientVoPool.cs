/*
 * Builds world boss client rows from tab-separated lines and looks them up by id through
 * GetVoData.
 */
using System.Collections.Generic;

public class StaticWorldBossClientVoPool {

	public List<WorldBossClientVo> _datapool;

	public StaticWorldBossClientVoPool() {
		_datapool = new List<WorldBossClientVo>();
	}

	public void AddData(string[] lineArray) {
		for (int i = 1; i < lineArray.Length; i++) {
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] lineArrayCache = lineArray[i].Split('\t');
			if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty) {
				return;
			}
			WorldBossClientVo vo = new WorldBossClientVo(lineArrayCache);
			_datapool.Add(vo);
		}
	}

	public WorldBossClientVo GetVoData(int id) {
		// Returns the first row whose id equals the argument, or null.
		return _datapool.Find(p => { return p.id == id; });
	}
}
