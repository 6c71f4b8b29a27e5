/*
 * Finds a grid path with A*. The public FindPath rebuilds the GridManager grid and maps both world
 * positions to cells. The private overload uses straight-line distance both as step cost and as
 * the estimate to the goal. Open and closed sets are PriorityQueues ordered by estimatedCost, and
 * the nodes themselves carry the search state in nodeTotalCost, estimatedCost and parent. The
 * result lists Nodes from start to goal, or is null when the open set empties without reaching the
 * goal.
 */
using com.lorlatra.battlemodule;
using System.Collections;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class AStar
    {
        static float HeuristicEstimateCost(Node curNode, Node goalNode)
        {
            Vector3 vecCost = curNode.position - goalNode.position;
            return vecCost.magnitude;
        }

        public static ArrayList FindPath(Vector3 start, Vector3 goal)
        {

            // Rebuilding the grid gives fresh Node objects, so costs and parents left by an
            // earlier search do not carry into this one; nodes must therefore be read from the
            // grid after this call.
            GridManager.Current.CalculateObstacles();
            int startIndex = GridManager.Current.GetGridIndex(start);
            int saturtRow = GridManager.Current.GetRow(startIndex);
            int startCol = GridManager.Current.GetColumn(startIndex);

            int goalIndex = GridManager.Current.GetGridIndex(goal);
            int goalRow = GridManager.Current.GetRow(goalIndex);
            int goalCol = GridManager.Current.GetColumn(goalIndex);

            return FindPath(GridManager.Current.nodes[saturtRow, startCol], GridManager.Current.nodes[goalRow, goalCol]);
        }
        static ArrayList FindPath(Node start, Node goal)
        {
            var _openList = new PriorityQueue();   //放入所有待检测的点吗？
            var _closedList = new PriorityQueue();
            _openList.Push(start);
            start.nodeTotalCost = 0.0f;
            start.estimatedCost = HeuristicEstimateCost(start, goal);

            Node node = null;
            while (_openList.Length != 0)
            {
                node = _openList.First();
                // The goal is matched by position, which works because both nodes come from the
                // same rebuilt grid of cell centres.
                if (node.position == goal.position)
                {
                    var path = CalculatePath(node);
                    return path;
                }

                var neighbors = new ArrayList();
                GridManager.Current.AstarGetNeighbours(node, neighbors);

                for (int i = 0; i < neighbors.Count; i++)
                {
                    var neighborNode = (Node)neighbors[i];

                    if (_closedList.Contains(neighborNode))
                    {
                        continue;
                    }
                    // The step adds its straight-line length to the cost so far. With a cell size
                    // of 1, a straight step is 1 and a diagonal step is about 1.414.
                    float cost = node.nodeTotalCost + HeuristicEstimateCost(node, neighborNode);
                    float totalCost = cost + HeuristicEstimateCost(neighborNode, goal);

                    // A node already in the open set is only updated when this route is cheaper,
                    // and the queue is re-sorted because its key changed in place.
                    if (!_openList.Contains(neighborNode))
                    {
                        neighborNode.nodeTotalCost = cost;
                        neighborNode.estimatedCost = totalCost;
                        neighborNode.parent = node;
                        _openList.Push(neighborNode);

                    }
                    else if (cost < neighborNode.nodeTotalCost)
                    {
                        neighborNode.nodeTotalCost = cost;
                        neighborNode.estimatedCost = totalCost;
                        neighborNode.parent = node;
                        _openList.Sort();
                    }
                }

                // Contains and Remove rely on Node.Equals, which compares row, column and
                // position.
                _openList.Remove(node);
                _closedList.Push(node);
            }
            return null;
        }

        /// <summary>
        /// Follows parent links back from the goal to the start, whose parent is null, then
        /// reverses so the list runs from start to goal.
        /// </summary>
        static ArrayList CalculatePath(Node node)
        {
            var list = new ArrayList();
            while (node != null)
            {
                list.Add(node);
                node = node.parent;
            }
            list.Reverse();
            return list;
        }
    }




}
