/*
 * An empty PanelUnit subclass; all behaviour comes from the base.
 */
using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;
using CyraNia.Resource;
public class ShipUpdateConditionPanel : PanelUnit { }
