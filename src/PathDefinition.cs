using UnityEngine;
using JNDebugger;
/// <summary>
/// Path definition.
/// A list of waypoints for other components to use
/// </summary>
public class PathDefinition {
    public Vector3[] points ;
	private int curIndex = 0;

    public PathDefinition()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PathDefinition"/> class.
    /// </summary>
    /// <param name="points">Points.</param>
    public PathDefinition(Vector3[] points)
    {
        this.points = points;
        // Only logs on null or short input. A null array then throws on Length just below.
        if (this.points == null)
        {
            Debugger.Log("this.Points == null !");
        }
        if (this.points.Length < 2)
        {
            Debugger.Log("this.Points.Length < 2 ? !");
        }
        curIndex = 0;
    }
	/// <summary>
	/// Gets the length of the waypoint array
	/// </summary>
	/// <value>The length.</value>
	public int Length
    {
        get { return points.Length; }
    }
	public Vector3 curGoal
    {
        get { return points[curIndex]; }
    }
    /// <summary>
    /// MOVE NEXT 
    /// </summary>
    public void MoveNext()
    {
        // Advancing stops at the last point, which stays the goal. A negative index throws.
        if (curIndex < points.Length - 1 && curIndex >= 0)
        {
            curIndex++;
        }
        else if (curIndex >=points.Length - 1)
        {
            curIndex = points.Length - 1;
        }
        else
        {
            throw new System.Exception("what ? curIndex = " + curIndex + " !!! ");
        }
    }



}
