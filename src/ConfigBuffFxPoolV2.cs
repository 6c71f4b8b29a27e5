/*
 * Parses the buff effect table into cfg_buff_fx rows in _datapool, in the order the lines appear.
 */
using System.Collections.Generic;

public class ConfigBuffFxPoolV2
{
    public List<cfg_buff_fx> _datapool;

    public ConfigBuffFxPoolV2()
    {
        _datapool = new List<cfg_buff_fx>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            // Removing \r keeps a Windows line ending out of the last field; the result overwrites
            // the caller's line.
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_buff_fx vo = new cfg_buff_fx(content);
            _datapool.Add(vo);
        }
    }
}
