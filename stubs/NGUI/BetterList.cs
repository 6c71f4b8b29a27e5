// Stand-in for NGUI: BetterList<T>, a growable list whose backing array callers may read.
using System.Collections;
using System.Collections.Generic;

public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer;
    public int size;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
            System.Array.Resize(ref buffer, buffer == null ? 32 : buffer.Length * 2);
        buffer[size++] = item;
    }

    public void Clear() { size = 0; }

    /// <summary>
    /// Gives a new copy and leaves buffer as it is; NGUI trims buffer to size and returns it.
    /// </summary>
    public T[] ToArray()
    {
        T[] copy = new T[size];
        if (size > 0) System.Array.Copy(buffer, copy, size);
        return copy;
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; i++) yield return buffer[i];
    }

    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
}
