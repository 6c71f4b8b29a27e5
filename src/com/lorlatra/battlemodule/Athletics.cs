/*
 * Plain record for one arena history entry: display objects, whether a boss was fought and the
 * damage dealt, plus ids, name and ranks.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

//竞技场历史纪录内容  
namespace com.lorlatra.battlemodule
{
    public class Athletics
    {
        public GameObject goAthletics;//物品
        public GameObject  goAthleticsAnim;//物品
        public bool bPKBoss;//检查是否打BOSS 
        public int nAtkBossHpNum;//伤害值
        public long rid;
        public int soulID;
        public string name;
        public List<int> listRank;
    }
}
