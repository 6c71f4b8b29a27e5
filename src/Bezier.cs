/*
 * Evaluates a quadratic Bezier curve from p0 through control point p1 to p2. UpdateTargetPos moves
 * only the end point, so a curve built once can follow a moving target.
 */
using UnityEngine;

/**  
* @file Bezier.cs  
* @brief 抛物线类  
**/ 

public class Bezier 
{
	
	public Vector3 p0 = Vector3.zero;
	public Vector3 p1 = Vector3.zero;
	public Vector3 p2 = Vector3.zero;
	
	public Bezier(Vector3 v0, Vector3 v1,Vector3 v2)
	{
		p0 = v0;
		p1 = v1;
		p2 = v2;
	}

	public void UpdateTargetPos(Vector3 v2)
	{
		p2 = v2;
	}
	
	public Vector3 GetPointAtTime(float t)
	{
		// Each axis uses the Bernstein form. t = 0 gives p0, t = 1 gives p2, and t = 0.5 gives
		// 0.25·p0 + 0.5·p1 + 0.25·p2. t is not clamped, so values outside 0–1 extend the parabola.
		float x = (1 - t) * (1 - t) * p0.x + 2 * t * (1 - t) * p1.x + t * t * p2.x;
		float y = (1 - t) * (1 - t) * p0.y + 2 * t * (1 - t) * p1.y + t * t * p2.y;
		float z = (1 - t) * (1 - t) * p0.z + 2 * t * (1 - t) * p1.z + t * t * p2.z;
		
		return new Vector3(x, y, z);	
	}			
}
