/*
 * Instance creates T on first read via Activator.CreateInstance; assigning null makes the next
 * read create a fresh one.
 */
using UnityEngine;
using System;

/// <summary>
/// 单例类
/// </summary>
public abstract class Singleton<T> where T : class, new()
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
                _instance = Activator.CreateInstance<T>();
            return _instance;
        }
        set { _instance = value; }
    }

    protected Singleton() { }
}
