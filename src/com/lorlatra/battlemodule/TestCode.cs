/*
 * Moves its object along the path of Nodes held in pathArray. Every interval seconds it rebuilds a
 * PathDefinition from the node positions, and each frame it steps toward the current goal. Gizmos
 * draw the path as green segments.
 */
using com.lorlatra.battlemodule;
using System.Collections;
using System.Linq;
using UnityEngine;
using JNDebugger;
namespace com.lorlatra.battlemodule
{
    public class TestCode : MonoBehaviour
    {
        public Transform startPos;
        public Transform endPos;

        /// <summary>
        /// Starting at 1 with an interval of 1 makes the first frame rebuild the path at once.
        /// </summary>
        float elapsedTime = 1.0f;
        public float interval = 1.0f;

        public float MaxDistanceToGoal = 0.1f;


        PathDefinition pathDefinition;
        ArrayList pathArray;

        void Update()
        {
            if ((elapsedTime += Time.deltaTime) > interval)
            {
                elapsedTime = 0.0f;
                FindPath();
            }

            // The object moves at 5 units per second. Squared distances are compared to avoid a
            // square root, so a threshold of 0.1 is checked against 0.01.
            transform.position = Vector3.MoveTowards(transform.position, pathDefinition.curGoal, 5 * Time.deltaTime);
            var disVec = transform.position - pathDefinition.curGoal;
            float sqrMag = disVec.sqrMagnitude;
            if(sqrMag < MaxDistanceToGoal * MaxDistanceToGoal)
            {
                Debugger.Log("near");
                pathDefinition.MoveNext();
            }

        }
        void FindPath()
        {
            Debugger.Log("FindPath");
            var list = new System.Collections.Generic.List<Node>();
            foreach (var item in pathArray)
            {
                list.Add((Node)item);
            }
            // Only the node positions are kept, in path order, and MoveNext is called once on the
            // new definition.
            pathDefinition = new PathDefinition(list.Select(t => t.position).ToArray());
            pathDefinition.MoveNext();
        }


        void OnDrawGizmos()
        {
            if(pathArray==null)
            {
                return;
            }
            if(pathArray.Count>0)
            {

                int index = 1;
                // index points at the node after the current one, so each consecutive pair is
                // joined and the last node draws nothing.
                foreach (Node node in pathArray)
                {
                    if (index < pathArray.Count)
                    {
                        Node nextNode = (Node)pathArray[index];
                        Debug.DrawLine(node.position, nextNode.position, Color.green);
                        index++;
                    }
                }
            }
        }
    }
}
