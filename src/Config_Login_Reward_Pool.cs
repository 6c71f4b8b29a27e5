/*
 * Parses login reward rows from tab-separated lines and finds a reward by day or by id.
 */
using System.Collections.Generic;

public class Config_Login_Reward_Pool
{
    /// <summary>
    /// Public field, so other code can read, change or replace the list directly.
    /// </summary>
    public List<Cfg_Login_Reward> _datapool;

    public Config_Login_Reward_Pool()
    {
        _datapool = new List<Cfg_Login_Reward>();
    }

    public void AddData(string[] lineArray)
    {
        for (int i = 1; i < lineArray.Length; i++)
        {
            lineArray[i] = lineArray[i].Replace("\r", string.Empty);
            var poolArray = lineArray[i].Split('\t');

            // An empty line ends the load.
            if (poolArray.Length == 1 && poolArray[0] == string.Empty)
                return;

            Cfg_Login_Reward vo = new Cfg_Login_Reward(poolArray);
            _datapool.Add(vo);
        }
    }


    public Cfg_Login_Reward GetLoginRewardVoByDay(int day)
    {
        // First row whose day equals the argument, or null.
        return _datapool.Find((t) =>
        {
            return t.day == day;
        });
    }

    public Cfg_Login_Reward GetLoginRewardVoById(int id)
    {
        // First row whose id equals the argument, or null.
        return _datapool.Find((t) =>
        {
            return t.id == id;
        });
    }
}
