/*
 * Describes one tower node: its id, progress flags, state and random event ids. vo searches the
 * tower config pool on every access, and arenaUnit reads roleInfo.tower at id - 1, so node 1 maps
 * to index 0.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

[System.Serializable]
public class TowerNodeModel  {
    public enum CurState
    {
        islock=0,
        isUnlock_NoPass=1,
        isUnlock_Pass=2,
        isUnlock_Pass_NoOpenBox=3,
        isUnlock_Pass_OpenBox_NoEvent=4,
        isUnlock_Pass_OpenBox_HasEvent=5,      
    }
    public int id;
    //节点是否已经进入
    public bool isInProgress;
    //节点是否生成战场信息
    public string enemyBattled;
    public CurState curState;
    //节点随机事件的ID  ，-1为没有事件
    public int[] eventId;
    public CfgNtowerVo vo { get { return GameMain.Instance.staticDataPool.cfgTowerVoDataPool.configs.Find(t => t.id == id); } }
#region    CacheTower  
    public ArenaUnit arenaUnit { get { return GameMain.Instance.dataPool.roleInfo.tower[id - 1]; } }
#endregion
}
