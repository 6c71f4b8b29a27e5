/// <summary>
/// World boss view: description, icon and hit effect paths, and the hp thresholds (in thousandths)
/// at which the boss enters each damaged state, state1 the highest.
/// </summary>
public class WorldBossClientVo
{
    public int id;
    public string des;
    public string Icon;
    public string stateEffect;
    public int state1;
    public int state2;
    public int state3;
    public int state4;
    public int state5;

    public WorldBossClientVo(string[] arr = null)
    {
        if (arr != null)
        {
            id = int.Parse(arr[0]);
            des = GameTools.GetErrCodeText(int.Parse(arr[1]));
            Icon = arr[2];
            stateEffect = arr[3];
            state1 = int.Parse(arr[4]);
            state2 = int.Parse(arr[5]);
            state3 = int.Parse(arr[6]);
            state4 = int.Parse(arr[7]);
            state5 = int.Parse(arr[8]);
        }
    }
}
