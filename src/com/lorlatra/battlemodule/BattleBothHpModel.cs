/*
 * Keeps running HP totals for the left and right sides, together with a per-hero entry for each
 * registered hero, and pushes a side's (current, max) pair to that side's callback after every
 * change. AddPlay registers a hero and adds its values to the side totals; SetHpLimit and SetHp
 * apply deltas to both the totals and the matching hero entry. Heroes are matched by their
 * GameObject name.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
    [System.Serializable]
    public class PlayHpUnit
    {
        public string heroMark;
        /// <summary>
        /// Maximum HP of this hero, adjusted by SetHpLimit deltas.
        /// </summary>
        public float curHpLimit;
        public float curHp;
    }


    [System.Serializable]
    public class BattleBothHpModel
    {
        public Callback<float, float> frenshLeftSignal;
        public Callback<float, float> frenshRightSignal;

        /// <summary>
        /// Totals start at 1 rather than 0, so a side holding one hero with 100 max HP reports 101.
        /// </summary>
        public float leftAllHp = 1;
        public float leftCurHp = 1;
        public List<PlayHpUnit> leftPlayers = new List<PlayHpUnit>();

        public float rightAllHp = 1;
        public float rightCurHp = 1;
        public List<PlayHpUnit> rightPlayers = new List<PlayHpUnit>();

        public void AddPlay(bool leftSide, NormalControl player, float curHpLimit, float curHp)
        {
            // heroMark stores the player's name; later lookups match on it, so two heroes sharing
            // a name on one side both resolve to the first entry.
            PlayHpUnit playHpUnit = new PlayHpUnit() { heroMark = player.name, curHpLimit = curHpLimit, curHp = curHp };
            if (leftSide)
            {
                leftPlayers.Add(playHpUnit);
                leftAllHp += curHpLimit;
                leftCurHp += curHp;
            }
            else
            {
                rightPlayers.Add(playHpUnit);
                rightAllHp += curHpLimit;
                rightCurHp += curHp;
            }
            Fresh(leftSide);
        }

        public void SetHpLimit(bool leftSide, NormalControl player, float changeValue)
        {
            PlayHpUnit cur_hpUnit = null;
            if (leftSide)
            {
                cur_hpUnit = leftPlayers.Find(t => { return t.heroMark == player.name; });
                // The side total changes even when no hero entry matches the name.
                leftAllHp += changeValue;
            }
            else
            {
                cur_hpUnit = rightPlayers.Find(t => { return t.heroMark == player.name; });
                rightAllHp += changeValue;
            }
            if (cur_hpUnit != null)
            {
                cur_hpUnit.curHpLimit += changeValue;
            }
            Fresh(leftSide);
        }

        public void SetHp(bool leftSide, NormalControl player, float changeValue)
        {
            PlayHpUnit cur_hpUnit = null;
            if (leftSide)
            {
                cur_hpUnit = leftPlayers.Find(t => { return t.heroMark == player.name; });
                // changeValue is a delta: -30 lowers both the side's current HP and the hero's
                // entry by 30.
                leftCurHp += changeValue;
            }
            else
            {
                cur_hpUnit = rightPlayers.Find(t => { return t.heroMark == player.name; });
                rightCurHp += changeValue;
            }
            if (cur_hpUnit != null)
            {
                cur_hpUnit.curHp += changeValue;
            }
            Fresh(leftSide);
        }


        /// <summary>
        /// Sends (current HP, total HP) for the chosen side; nothing happens if that side's
        /// callback is unset.
        /// </summary>
        public void Fresh(bool leftSide)
        {
            if (leftSide)
            {
                if (frenshLeftSignal != null)
                {
                    frenshLeftSignal(leftCurHp, leftAllHp);
                }
            }
            else
            {
                if (frenshRightSignal != null)
                {
                    frenshRightSignal(rightCurHp, rightAllHp);
                }
            }

        }



    }
}
