/*
 * An empty PanelUnit subclass; all behaviour comes from the base.
 */
using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;
using JNDebugger;
using CyraNia.Resource;
public class ShipSkillSlotUnLockPanel : PanelUnit
{

}
