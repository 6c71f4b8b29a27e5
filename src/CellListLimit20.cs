/*
 * Keeps child cells sorted by numeric name and shows only the first few, hiding all others before
 * each update.
 */
using UnityEngine;
using System.Collections.Generic;

public class CellListLimit20 : MonoBehaviour
{
    List<Transform> cell = new List<Transform>();

    void OnEnable()
    {
        cell.Clear();
        foreach (Transform _c in transform)
        {
            cell.Add(_c);
        }

        // Every child name must parse as an integer, or int.Parse throws here.
        cell.Sort((a, b) =>
        {
            var _a = int.Parse(a.name);
            var _b = int.Parse(b.name);
            return _a - _b;
        });
        Reset();
    }

    public void SetValue(int value, int limit)
    {
        Reset();
        // Shows min(value, limit, cell count) cells: value 7 with limit 5 shows cells 0 to 4.
        for (int i = 0; i < cell.Count && i < value && i < limit; i++)
        {
            cell[i].gameObject.SetActive(true);
        }
    }

    void Reset()
    {
        for (int i = 0; i < cell.Count; i++)
        {
            cell[i].gameObject.SetActive(false);
        }
    }
}
