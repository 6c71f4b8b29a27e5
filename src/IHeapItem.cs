/*
 * Heap element contract: items compare via IComparable and store their heap position.
 */
using System;

public interface IHeapItem<T> : IComparable<T>
{
	int heapIndex { get; set; }
}
