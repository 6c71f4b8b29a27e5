/*
 * Shows at most one object from starts at a time. Reset hides every object and forgets curStar,
 * and SetStar shows the one at a valid index.
 */
using CyraNia;
using UnityEngine;

public class selectManager : MonoBehaviour
{
	public GameObject[] starts;

	public GameObject curStar;

	private void Awake()
	{
		Reset();
	}

	public void Reset()
	{
		for (int i = 0; i < starts.Length; i++)
		{
			starts[i].gameObject.SetActive(false);
		}
		curStar = null;
	}

	public void SetStar(int starNum)
	{
		Reset();
		curStar = starts[starNum];
		curStar.gameObject.SetActive(true);
	}

	public void CloseCurStar()
	{
		if (curStar != null)
		{
			curStar.gameObject.SetActive(false);
		}
	}
}
