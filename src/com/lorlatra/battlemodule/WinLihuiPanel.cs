/*
 * Declares a PanelUnit subtype that adds nothing of its own.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    public class WinLihuiPanel : PanelUnit
    {
    }
}
