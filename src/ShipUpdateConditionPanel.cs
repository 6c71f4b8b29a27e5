using UnityEngine;
using DG.Tweening;
using com.lorlatra.battlemodule;
using CyraNia.Resource;
using CyraNia.Core.Log;
/// <summary>
/// Placeholder panel with no behaviour.
/// </summary>
public class ShipUpdateConditionPanel : PanelUnit { }
