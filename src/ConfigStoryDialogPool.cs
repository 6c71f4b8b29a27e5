/*
 * Loads story dialog rows from tab-separated lines. It selects every row for one scene whose
 * response type equals a given DialResponseType.
 */
using System;
using System.Collections.Generic;

public class ConfigStoryDialogPool {

	public List<CfgStoryDialogVo> _datapool;

	public ConfigStoryDialogPool() {
		_datapool = new List<CfgStoryDialogVo>();
	}

	public void AddData(string[] lineArray) {
		for (int i = 1; i < lineArray.Length; i++) {
			lineArray[i] = lineArray[i].Replace("\r", string.Empty);
			string[] lineArrayCache = lineArray[i].Split('\t');
			if (lineArrayCache.Length == 1 && lineArrayCache[0] == string.Empty) {
				return;
			}
			CfgStoryDialogVo vo = new CfgStoryDialogVo(lineArrayCache);
			_datapool.Add(vo);
		}
	}

	public List<CfgStoryDialogVo> GetListVoBySceneIdAndResponseType(int scenceId, DialResponseType dialResponseType) {
		List<CfgStoryDialogVo> list = new List<CfgStoryDialogVo>();
		for (int i = 0; i < _datapool.Count; i++) {
			// The enum is cast to int for comparison with response_type. A row matches only when
			// both its scence_id and that numeric value agree. The result keeps table order and is
			// empty when nothing matches.
			if (_datapool[i].scence_id == scenceId && _datapool[i].response_type == (int)dialResponseType) {
				list.Add(_datapool[i]);
			}
		}
		return list;
	}
}
