/*
 * Plays a story sequence of overlay objects and reports when it ends. mStart shows the first of
 * three chained scenes, each finish method hides its scene and shows the next, and the third
 * raises finishSignal. The fourth object is a separate get-soul clip with its own finish. Skip
 * hides all four and signals at once.
 */
using UnityEngine;

public class JuQingPanel:MonoBehaviour
{
	public GameObject goSyn;
	public GameObject[] goSynopsis;
	public UIButton btnSkip;

	public Callback<JuQingPanel> finishSignal;

	void Start(){
		UIEventListener.Get(btnSkip.gameObject).onClick += OnBtnSkip;
	}

	public void mStart()
	{
		// Shows nothing when the first scene is unassigned.
		if (goSynopsis[0]!=null){
			goSyn.SetActive(true);
			goSynopsis[0].SetActive(true);
		}
	}
	public void PlaySynopsis1Finsh(){
		goSynopsis[0].SetActive(false);
		goSynopsis [1].SetActive (true);
	}
	public void PlaySynopsis2Finsh(){
		goSynopsis[1].SetActive(false);
		goSynopsis [2].SetActive (true);
	}
	public void PlaySynopsis3Finsh(){
		goSynopsis[2].SetActive(false);
		goSyn.SetActive(false);
		if(finishSignal!=null)
			finishSignal.Invoke(this);
	}

	public void showGetSoulAnimation()
	{
		goSyn.SetActive (true);
		goSynopsis [3].SetActive (true);
	}

	public void PlaySynopsis4Finsh(){
		goSynopsis[3].SetActive(false);
		goSyn.SetActive(false);
		if(finishSignal!=null)
			finishSignal.Invoke(this);
	}

	public void OnBtnSkip(GameObject btn){
		for( int i=0;i<4;i++)
			goSynopsis[i].SetActive(false);
		goSyn.SetActive(false);
		if(finishSignal!=null)
			finishSignal.Invoke(this);
	}
}
