/*
 * Holds named properties of any type in one string-keyed dictionary; the Enum overloads use the
 * member's name as the key.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class PropertyMgr
{
    /// <summary>
    /// 属性字典集
    /// </summary>
    Dictionary<string, Property> props = new Dictionary<string, Property>();

    public bool AddProp<T>(Enum name, T value)
    {
        return AddProp<T>(name.ToString(), value);
    }

    public bool AddProp<T>(string name, T value)
    {
        // A duplicate name is logged and refused, leaving the existing property and its type
        // unchanged.
        if (props.ContainsKey(name))
        {
            Debug.LogError("this !" + name);
            return false;
        }
        Property<T> p = new Property<T>(value);
        props.Add(name, p);
        return true;
    }

    public bool RemoveProp(string name)
    {
        // Unknown names return false quietly, unlike GetProp, which logs.
        if (!props.ContainsKey(name))
        {

            return false;
        }
        props.Remove(name);
        return true;
    }

    public Property<T> GetProp<T>(Enum name)
    {
        return GetProp<T>(name.ToString());
    }

    public Property<T> GetProp<T>(string name)
    {
        Property p = null;
        if (props.TryGetValue(name, out p))
        {
            if (p != null)
            {
                // A type mismatch returns null with no log. After AddProp("hp", 10),
                // GetProp<float>("hp") finds a Property<int>, and the as cast gives null.
                return props[name] as Property<T>;
            }
            else
            {
                Debug.LogError("this !" + name);
                return null;
            }
        }
        else
        {
            Debug.LogError("this 2 !" + name);
            return null;
        }
    }
}
