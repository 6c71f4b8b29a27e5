/*
 * Serializable obstacle entry: a sprite with a position and scale, which default to the origin and
 * unit scale.
 */
using System;
using UnityEngine;

[Serializable]
public class Obstacle_Meta_Info
{
    public Sprite sprite;
    public Vector3 pos = Vector3.zero;
    public Vector3 scale = Vector3.one;
}
