/*
 * Shared singleton state for the event chapter screen. EventChallengPanel reads it for labels, the
 * supply countdown, the boxes, the title and the fight setup.
 */
using System.Collections.Generic;

using com.torlebex.xxjn.proto;
using UnityEngine;


// 酬神功
public class EventModel : Singleton<EventModel>
{


	public int leftBuyNum = 0;
    public List<EventUnit> units;
    public int atkNum;
    public int nextSupplyAtkNum;
    public List<int> supplyTime;
    public int point;
    public List<int> openBoxs;
    public EventUnit currEventUnitInfo;
    public int eventId;
    public int arenaFame;
    public int arenaScore;
    public int title;
    public bool title_reward;
    /// <summary>
    /// Stays at -1 until a fight is started from a chapter.
    /// </summary>
    public int fight_chapter_id = -1;
}
