/*
 * Map asset listing units; each UnitInfo stores a name plus localPos, localEnler and localScale,
 * and is Serializable so the list is kept in the asset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MapInfo : ScriptableObject
{
    public List<UnitInfo> units = new List<UnitInfo>();
}

[Serializable]
public class UnitInfo
{
    public string name;
    public Vector3 localPos;
    public Vector3 localEnler;
    public Vector3 localScale;
}
