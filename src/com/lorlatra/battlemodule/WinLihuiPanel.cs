using UnityEngine;
using com.torlebex.xxjn.proto;
using Bl_UI_Util;
using droid.Script.Models;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Holds no logic of its own; all behaviour comes from PanelUnit.
    /// </summary>
    public class WinLihuiPanel : PanelUnit
    {
    }
}
