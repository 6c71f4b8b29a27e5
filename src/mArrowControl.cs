/*
 * Moves the arrow along a Bezier from its spawn position to the end point and destroys it on
 * arrival. Init must be called first, because Update does nothing while bezier is null.
 */
using UnityEngine;

public class mArrowControl : MonoBehaviour 
{
	private float alltimer;
	private Bezier bezier;
	private float timer;
	private Vector3 lookAtTarget;
	private bool isLeft;
	private BezierTest test;
	public void Init(Vector3 lookAtTarget,Vector3 middle,Vector3 end,bool isLeft,BezierTest test)
	{
		this.lookAtTarget = lookAtTarget;
		bezier = new Bezier(transform.position,middle,end);
		alltimer = 1.0f;
		this.isLeft = isLeft;
		this.test = test;
	}
	public void Clear()
	{
		bezier = null;
		timer = 0.0f;
		Object.Destroy(gameObject);
	}
	
	void Update() 
	{
		if(bezier!=null)
		{
			// Since alltimer is 1, a speed of 0.5 makes the flight last 2 seconds.
			timer +=Time.deltaTime*test.speed;
			float percent = timer/alltimer;
			if(percent>=1.0f)
			{
				Clear();
			}
			else
			{
				transform.position = bezier.GetPointAtTime(percent);
				lookDir = (lookAtTarget-transform.position).normalized;
				// Right-side arrows point their up axis opposite the look direction, with z
				// zeroed.
				if(isLeft)
					transform.up = lookDir;
				else
					transform.up = new Vector3(lookDir.x*-1,lookDir.y*-1,0);
			}
		}
	}
	private Vector3 lookDir;
}
