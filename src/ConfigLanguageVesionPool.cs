/*
 * Parses language version rows from tab-separated lines, skipping the header, and looks them up by
 * id or by type.
 */
using System.Collections.Generic;

public class ConfigLanguageVesionPool
{
    private List<CfgLanguageVesionVo> _datapool;
    public ConfigLanguageVesionPool()
    {
        _datapool = new List<CfgLanguageVesionVo>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            var poolArray = lineArray[i].Split('\t');

            // Loading ends at the first empty line.
            if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                return;

            CfgLanguageVesionVo vo = new CfgLanguageVesionVo(poolArray);
            _datapool.Add(vo);
        }
    }
    public CfgLanguageVesionVo GetLanguageVesionVo(int id)
    {
        // First row with the given id, or null.
        return _datapool.Find(delegate(CfgLanguageVesionVo p) { return p.id == id; });
    }

    /// <summary>
    /// Internal, so only code in this assembly can call it; returns the first row whose type
    /// matches, or null.
    /// </summary>
    internal CfgLanguageVesionVo GetLanguageVesionVoByType(int typeId)
    {
        return _datapool.Find(delegate(CfgLanguageVesionVo p) { return p.type == typeId; });
    }
}
