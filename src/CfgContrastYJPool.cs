/*
 * Turns tab-separated text lines into CfgContrastYJVo rows and looks one up by bundle_name.
 */
using System.Collections.Generic;

public class CfgContrastYJPool
{
     private List<CfgContrastYJVo> _datapool;

     public CfgContrastYJPool()
    {
        _datapool = new List<CfgContrastYJVo>();
    }

     public void AddData(string[] lineArray)
     {
         // Index 0 holds the header, so reading starts at 1.
         for (int i = 1; i < lineArray.Length; i++)
         {
             lineArray[i] = lineArray[i].Replace("\r", string.Empty);
             var poolArray = lineArray[i].Split('\t');

             // The first blank line stops loading, so anything after it is dropped.
             if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                 return;

             CfgContrastYJVo vo = new CfgContrastYJVo(poolArray);
             _datapool.Add(vo);
         }
     }

     public CfgContrastYJVo CfgContrastYJVoByBundleName(string bundle_name)
     {
         // Returns the first row with an equal bundle_name, or null.
         return _datapool.Find((t) =>
         {
             return t.bundle_name == bundle_name;
         });
     }
}
