/*
 * Spawns an arrow prefab at this object's position and sends it along a curved path to one of four
 * corner transforms picked with GUI buttons. Test picks the target, computes the shooter-target
 * midpoint and a control point pushed sideways from it, and hands both to mArrowControl. That
 * arrow reads speed from this component on every frame, so changing speed affects arrows already
 * in flight.
 */
using UnityEngine;

public class BezierTest : MonoBehaviour 
{
	public GameObject arrowPrefab;
	public Transform left_top;
	public Transform right_top;
	public Transform left_bottom;
	public Transform right_bottom;
	public float baseDis;
	public float adjustRate;
	public float speed;
	

	void Test(int choseIndex)
	{
		Transform targetPos = null;
		// Only indices 0 to 3, which OnGUI sends, select a target.
		switch(choseIndex)
		{
		case 0:
			targetPos = left_top;
			break;
		case 1:
			targetPos = right_top;
			break;
		case 2:
			targetPos = left_bottom;
			break;
		case 3:
			targetPos = right_bottom;
			break;

		}
		
		GameObject arrow = Object.Instantiate(arrowPrefab,transform.position,Quaternion.Euler(Vector3.zero)) as GameObject;
		Vector3[] positionTab = Re_LookTarget_MiddlePerpendicularPoint(arrow.transform,targetPos);
		mArrowControl arrowCtrl = arrow.GetComponent<mArrowControl>();
		// The midpoint becomes the arrow's look-at point and the offset point becomes the curve's
		// middle control point. Even indices (0 and 2) count as left.
		arrowCtrl.Init(positionTab[0],positionTab[1],targetPos.position,choseIndex%2==0,this);

	}


	/// <summary>
	/// 获得控制点
	/// </summary>
	Vector3[] Re_LookTarget_MiddlePerpendicularPoint(Transform self,Transform enemy)
	{
		//计算射击者和被射击者之间的二维向量
		Vector3 enemytDir = (enemy.position-self.position).normalized;
		// The sideways offset grows with the distance, measured in x and y only. For example,
		// baseDis 1, adjustRate 0.1 and distance 10 give 1 * (1 + 1) = 2.
		float offset =  baseDis * (1+Vector2.Distance(enemy.position,self.position)*adjustRate);
		//计算射击者和被射击者的中心点
		Vector3 midPos = (self.position+enemy.position)*0.5f;
		//计算射击源的前向方向的二维向量

		Vector3 vUp;
		// The perpendicular is flipped by the sign of x so the bend leans upward. Direction (1,0)
		// gives (0,1), and (-1,0) also gives (0,1).
		if(enemytDir.x>0)
			vUp = new Vector3(-enemytDir.y,enemytDir.x,0);
		else
			vUp = new Vector3(enemytDir.y,-enemytDir.x,0);

		return new Vector3[]{midPos,midPos+vUp*offset};
	}
	
	
	/// <summary>
	/// The four buttons call Test with indices 0 to 3 in order.
	/// </summary>
	void OnGUI()
	{
		if (GUI.Button(new Rect(0,10,150,100),"Fire Left"))
		{
			Test(0);
		}
		if (GUI.Button(new Rect(200,10,150,100),"Fire Right"))
		{
			Test(1);
		}
		
		if (GUI.Button(new Rect(400,10,150,100),"Fire Left"))
		{
			Test(2);
		}
		if (GUI.Button(new Rect(600,10,150,100),"Fire Right"))
		{
			Test(3);
		}
	}
}
