using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Battle popups (damage numbers, crit, dodge, immunity...): each AddEntry records one popup (its
/// world position, facing, type and number) in entries, where it stays for entryLifeTime seconds;
/// nothing here draws it.
/// </summary>
public class mPopEntryManagerV2 : UnityNormalSingleton<mPopEntryManagerV2>
{
    public class PopEntry
    {
        public Vector3 position;
        public bool isFacingRight;
        public PopEntryType type;
        /// <summary>The number shown, if the type shows one.</summary>
        public object value;
        public float age;
    }

    public float entryLifeTime = 1f;

    /// <summary>Popups now on screen, oldest first.</summary>
    public List<PopEntry> entries = new List<PopEntry>();

    public void AddEntry(Vector3 position, bool isFacingRight, PopEntryType type, object value = null)
    {
        entries.Add(new PopEntry { position = position, isFacingRight = isFacingRight, type = type, value = value });
    }

    void Update()
    {
        for (int i = entries.Count - 1; i >= 0; i--)
        {
            if ((entries[i].age += Time.deltaTime) > entryLifeTime)
            {
                entries.RemoveAt(i);
            }
        }
    }
}
