/*
 * Builds _datapool from the buff view table, one cfg_buff_view per line between the header and the
 * first blank line.
 */
using System.Collections.Generic;

public class ConfigBuffViewPoolV2
{
    public List<cfg_buff_view> _datapool;

    public ConfigBuffViewPoolV2()
    {
        _datapool = new List<cfg_buff_view>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            // Only a completely empty line passes this test; a line holding just a tab splits into
            // two empty fields and is still parsed.
            if (content.Length == 1 && content[0] == string.Empty)
            {
                return;
            }

            cfg_buff_view vo = new cfg_buff_view(content);
            _datapool.Add(vo);
        }
    }
}
