using UnityEngine;

/// <summary>
/// Simple script that causes the object to bob over time
/// </summary>

public class ShipBobble : MonoBehaviour
{
	Transform mTrans;
	Vector3 mOffset;
	Vector2 mTime;

	// Use this for initialization
	void Start ()
	{
		mTrans = transform;
		// Random phase offsets keep several ships from bobbing in step with each other.
		mOffset.x = UnityEngine.Random.Range(0f, 10f);
		mOffset.y = UnityEngine.Random.Range(0f, 10f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		float factor = 1f;
		float delta = Time.deltaTime * factor;
		// Different rates keep the two axes from lining up; the tilt peaks at 0.75 degrees on X
		// and 1.5 on Z.
		mTime.x += delta * 0.7326f;
		mTime.y += delta * 1.2265f;

		Vector3 v = new Vector3(
			Mathf.Sin(mOffset.x + mTime.x) * 0.75f * factor, 0f,
			Mathf.Sin(mOffset.y + mTime.y) * 1.5f * factor);
		mTrans.localRotation = Quaternion.Euler(v);
	}
}
