/*
 * Handles the buttons of the battle-lost panel. Each button's name picks whether to return to the
 * JiNiang screen, to the ship screen or to neither. Any click then ends the level through
 * reallyEnd.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
    public class LosePanel : PanelUnit
    {
        public override void Init()
        {

        }
        public override void Release()
        {

        }

        public override void InitWidget()
        {
            foreach (GameObject temp in basePanel.btns)
            {
                UIEventListener.Get(temp.gameObject).onClick += this.OnBtnClick;
            }
        }

        /// <summary>
        /// Shared by every instance and built on the first click.
        /// </summary>
        private static Dictionary<string, int> bag;

        /// <summary>
        /// Known names set at most one of the two return flags and clear the other. A name not in
        /// the table leaves both flags as they were, but the click still ends the level.
        /// </summary>
        public void OnBtnClick(GameObject btn)
        {
            string key = btn.name;
            int value;
            if (key != null)
            {
                if ((bag == null))
                {
                    Dictionary<string, int> dict = new Dictionary<string, int>(3);
                    dict.Add("Bths", 0);
                    dict.Add("jiniang", 1);
                    dict.Add("ship", 2);
                    bag = dict;
                }
                if (bag.TryGetValue(key, out value))
                {
                    switch (value)
                    {
                        case 0:
                            {
                                CurLevelManager.current.isFailToReturnJiNiang = false;
                                CurLevelManager.current.isFailToReturnShip = false;
                                break;
                            }
                        case 1:
                            {
                                CurLevelManager.current.isFailToReturnJiNiang = true;
                                CurLevelManager.current.isFailToReturnShip = false;
                                break;
                            }
                        case 2:
                            {
                                CurLevelManager.current.isFailToReturnShip = true;
                                CurLevelManager.current.isFailToReturnJiNiang = false;
                                break;
                            }
                    }
                }
            }

            CurLevelManager.current.SwitchState(CurLevelState.reallyEnd);
        }
    }
}
