/*
 * Holds the login-reward state in three public fields. Init delegates to InitDataLoginReward, so
 * calling either one resets both counters to -1 and replaces the received-id list with a new empty
 * list.
 */
using System.Collections.Generic;


public class ActivityGameModel : Singleton<ActivityGameModel>
{
    public int loginDaysLoginReward;

    public int stateLoginReward;

    public List<int> listReceivedIdLoginReward;

    public void Init()
    {
        InitDataLoginReward();
    }

    public void Release()
    { }

    public void InitDataLoginReward()
    {
        loginDaysLoginReward = -1;
        stateLoginReward = -1;
        listReceivedIdLoginReward = new List<int>();
    }
}
