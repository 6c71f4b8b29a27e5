/*
 * Hides every star object in starts, then shows the first starNum of them.
 */
using CyraNia;
using UnityEngine;

public class starManager : MonoBehaviour
{
	public GameObject[] starts;

	private void Awake()
	{
		Reset();
	}

	private void Reset()
	{
		for (int i = 0; i < starts.Length; i++)
		{
			starts[i].gameObject.SetActive(false);
		}
	}

	public void SetStar(int starNum)
	{
		Reset();
		// A starNum of zero or less shows none; a value above starts.Length runs past the array.
		for (int i = 0; i < starNum; i++)
		{
			starts[i].gameObject.SetActive(true);
		}
	}
}
