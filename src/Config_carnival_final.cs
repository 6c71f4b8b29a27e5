/*
 * Loads Cfg_carnival_final rows from a tab-separated table and finds a row either by id or by
 * score.
 */
using System.Collections.Generic;
using System;
	
public class Config_carnival_final
{
	public List<Cfg_carnival_final> _datapool;
	
	public Config_carnival_final()
	{
		_datapool = new List<Cfg_carnival_final>();
	}
	
	public void AddData(string[] lineArray)
	{
		for (int i = 1; i < lineArray.Length; ++i)
		{
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] array = lineArray[i].Split('\t');
			// Loading stops at the first empty line.
			if ((array.Length == 1) && (array[0] == string.Empty))
				return;
			Cfg_carnival_final vo = new Cfg_carnival_final(array);
			_datapool.Add(vo);
		}
	}
	
	public Cfg_carnival_final GetStaticDataVoById(int id)
	{
		return _datapool.Find(p => p.id == id);
	}
	
	/// <summary>
	/// Matches score exactly rather than by range: a score of 150 finds only a row whose score is
	/// 150, and the first such row is returned, otherwise the default value.
	/// </summary>
	public Cfg_carnival_final GetStaticDataVoByScore(int score)
	{
		return _datapool.Find(p => p.score == score);
	}
}
