/*
 * Loads masked words from a table, builds a detector from them, and checks or masks text with it.
 */
using System.Collections.Generic;
using System.Linq;


/// <summary>
/// 屏蔽字
/// </summary>
public class ConfigMaskWordPool
{
    public Dictionary<int, string> _datapool;

    public ConfigMaskWordPool()
    {
        _datapool = new Dictionary<int, string>();
    }

    public void AddData(string[] lineArray)
    {
        // Clearing first lets a reload replace the old words instead of failing on repeated keys.
        _datapool.Clear();

        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);

            string[] content = lineArray[i].Split('\t');
            if (content.Length == 1 && content[0] == string.Empty)
            {
                break;
            }
            // Keys are line indexes, so they are unique; the stored word is the text looked up
            // from the number in the second column, and a non-numeric entry makes int.Parse throw.
            _datapool.Add(i, GameTools.GetErrCodeText(int.Parse(content[1])));
        }

        // A blank line ends the read, and the detector is built from the words read before it.
        IllegalWordDetection.Init(_datapool.Values.ToArray());
    }

    public bool GetInMaskWordBeing(string value)
    {
        // Any detection, whatever its count, means the string contains a masked word.
        Dictionary<int, int> dic = IllegalWordDetection.DetectIllegalWords(value);
        if (dic.Count == 0)
        {
            return false;
        }
        return true;
    }

    public string GetInMaskWordStr(string orginStr, string replaceChar = "*")
    {
        return IllegalWordDetection.Filter(orginStr, replaceChar);
    }
}
