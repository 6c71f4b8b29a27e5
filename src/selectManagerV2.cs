/*
 * Provides two NGUI click-driven selectors. groupSelect keeps one current button and reports
 * (previous, new) through curBtnChangeSignal only when the choice changes. selectManagerV2
 * toggles: clicking a new object selects it and sends setCurGameObjectChangeSignal. Clicking the
 * current one clears it and sends reSetCurGameObjectChangeSignal with null.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.battlemodule;

public class groupSelect : MonoBehaviour
{
    public List<GameObject> btns;

    private GameObject _curBtn;
    public GameObject curBtn
    {
        get
        {
            return _curBtn;
        }
        set
        {
            if (curBtn != value)
            {
                var preBtn = _curBtn;
                _curBtn = value;
                if (curBtnChangeSignal != null)
                    curBtnChangeSignal(preBtn, _curBtn);
            }
        }
    }

    public Callback<GameObject, GameObject> curBtnChangeSignal;

    public bool isDefaultSelectFirst = true;

    void Awake()
    {
        // Writes the backing field directly, so the default first button is chosen without firing
        // curBtnChangeSignal. btns must not be empty when isDefaultSelectFirst is true.
        if (isDefaultSelectFirst)
        {
            _curBtn = btns[0];

        }
        else
        {
            _curBtn = null;
        }
    }



	// Use this for initialization
	void Start () {
	    
        btns.ForEach(t =>
            {
                UIEventListener.Get(t.gameObject).onClick += OnBtnClick;
            });
	
	}

    public void OnBtnClick(GameObject btn)
    {
        curBtn = btn;
    }
	
}


public class selectManagerV2 : MonoBehaviour {
	
	private GameObject _curGameObject;
	
	public  Callback<GameObject> setCurGameObjectChangeSignal;
	
	public  Callback<GameObject> reSetCurGameObjectChangeSignal;
	
	public List<GameObject> toggles = new List<GameObject>();
	public bool startReset = true;
	public GameObject curGameObject
	{
		get
		{
			return _curGameObject;
		}
		set
		{
			// Both signals must be assigned before Start, since the setter invokes them directly.
			// Setting the current value again, including null when nothing is selected, takes the
			// reset branch. So Start with startReset true sends
			// reSetCurGameObjectChangeSignal(null).
			var local = _curGameObject;
			
			if(local != value)
			{
				_curGameObject = value;
				setCurGameObjectChangeSignal(curGameObject);
			}
			else
			{
				_curGameObject = null;
				reSetCurGameObjectChangeSignal(_curGameObject);
            }
			
			
			
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		toggles.ForEach(t=>
		{
			UIEventListener.Get(t).onClick += OnBtnClick;
			
		}
		);
		
		if(startReset)
		{
			curGameObject = null;
		}
		else
		{
			curGameObject = toggles[0];
		}
	}
	
	public void OnBtnClick(GameObject btn)
	{
		curGameObject = btn;
	}
}
