using System.Collections.Generic;
using UnityEngine;
using CyraNia.Resource;

/// <summary>
/// Object pool of one loaded prefab: Spawn reuses a returned instance or makes a new one under
/// parent; Unspawn hides the instance and keeps it for the next Spawn.
/// </summary>
public class PoolMgr
{
    public ResourceUnit res;
    public Transform parent;
    /// <summary>Instances handed out and not yet returned.</summary>
    public List<GameObject> active = new List<GameObject>();
    private List<GameObject> inactive = new List<GameObject>();

    private Callback<GameObject> spawnSignal;
    private Callback<GameObject> unspawnSignal;

    public PoolMgr(ResourceUnit res, Transform parent, Callback<GameObject> spawnSignal, Callback<GameObject> unspawnSignal)
    {
        this.res = res;
        this.parent = parent;
        this.spawnSignal = spawnSignal;
        this.unspawnSignal = unspawnSignal;
    }

    public GameObject Spawn(Vector3 position, Quaternion rotation)
    {
        GameObject go;
        if (inactive.Count > 0)
        {
            go = inactive[inactive.Count - 1];
            inactive.RemoveAt(inactive.Count - 1);
        }
        else
        {
            go = Object.Instantiate(res.Asset) as GameObject;
            go.transform.parent = parent;
        }

        go.transform.position = position;
        go.transform.rotation = rotation;
        go.SetActive(true);
        active.Add(go);

        if (spawnSignal != null)
        {
            spawnSignal(go);
        }
        return go;
    }

    /// <summary>
    /// An instance this pool did not hand out, or already took back, is left alone.
    /// </summary>
    public void Unspawn(GameObject go)
    {
        if (!active.Remove(go))
        {
            return;
        }

        go.SetActive(false);
        inactive.Add(go);

        if (unspawnSignal != null)
        {
            unspawnSignal(go);
        }
    }
}
