/*
 * Keeps Nodes in an ArrayList that is re-sorted by Node.CompareTo after each Push and Remove, so
 * First returns the lowest estimatedCost. Sort must be called after a queued node's cost changes
 * in place, and Contains and Remove use Node.Equals.
 */
using System.Collections;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class PriorityQueue
    {
        ArrayList nodes = new ArrayList();
        public int Length
        {
            get { return nodes.Count; }
        }

        public bool Contains(object node)
        {
            return nodes.Contains(node);
        }

        public Node First()
        {
            if (nodes.Count > 0)
            {
                return (Node)nodes[0];
            }

            return null;
        }

        public void Push(Node node)
        {
            nodes.Add(node);
            nodes.Sort();
        }

        public void Sort()
        {
            nodes.Sort();
        }

        public void Remove(Node node)
        {
            nodes.Remove(node);
            nodes.Sort();
        }

    }
}
