/*
 * Parses unlock rows from tab-separated lines and looks them up by id through GetVoData.
 */
using System.Collections.Generic;

public class StaticUnlockPool
{
	public List<StaticUnlockVo> _datapool;
	
	public StaticUnlockPool()
	{
		_datapool = new List<StaticUnlockVo>();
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
			
			StaticUnlockVo vo = new StaticUnlockVo(lineArrayCache);
			
			_datapool.Add(vo);
		}
	}
	
	public StaticUnlockVo GetVoData(int id)
	{
		// Find returns the first row whose id matches, or null.
		return _datapool.Find(p => { return p.id == id; });
	}
}
