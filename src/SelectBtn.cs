/*
 * One tab of a SelectGroup; the group matches this tab's index and switches which of its two
 * objects is shown.
 */
using UnityEngine;
using DG.Tweening;

public class SelectBtn : MonoBehaviour {
	[Tooltip("必须同cfg_activity表中的id对应")]
	[SerializeField]
	public int index;
	public GameObject noSelect;
	public GameObject select;

	[HideInInspector]
	public int startAt;
	[HideInInspector]
	public int endAt;

	/// <summary>
	/// select must be assigned, but noSelect may be left empty.
	/// </summary>
	public void SelectChange(bool sel){
		if(sel){
			select.SetActive(true);
			if(noSelect!=null){
				noSelect.SetActive(false);
			}
		}else{
			select.SetActive(false);
			if(noSelect!=null){
				noSelect.SetActive(true);
			}
		}
	}
}
