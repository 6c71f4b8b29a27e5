/*
 * Two lazy singleton bases for components. On first access Instance reuses a scene object of type
 * T, or else creates a GameObject named after the type and adds T to it. UnitySingleton also keeps
 * that object across scene loads, and IsExist reports a cached instance without creating one.
 */
using UnityEngine;

public class UnityNormalSingleton<T> : MonoBehaviour where T : UnityEngine.MonoBehaviour
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            // Because T is a MonoBehaviour, this uses Unity's null check, so a destroyed instance
            // counts as missing and a new one is found or made.
            if (_instance == null)
            {
                T instance = FindObjectOfType<T>();
                _instance = instance;

                if (instance == null)
                {
                    GameObject go = new GameObject(typeof(T).ToString());
                    _instance = go.AddComponent<T>();
                }
            }
            return _instance;
        }
    }
}

public class UnitySingleton<T> : MonoBehaviour where T : UnityEngine.MonoBehaviour
{

    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                T instance = FindObjectOfType<T>();
                _instance = instance;

                if (instance == null)
                {
                    GameObject go = new GameObject(typeof(T).ToString());
                    _instance = go.AddComponent<T>();
                }
                DontDestroyOnLoad(_instance.gameObject);
            }

            return _instance;
        }
    }

    public static bool IsExist()
    {
        if (_instance != null)
        {
            return true;
        }
        return false;
    }
}
