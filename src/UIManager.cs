/*
 * Base UI manager that sets itself as the static instance on Awake. It runs the registered update
 * callbacks each frame and finds panel objects in goList by BasePanel.panelId. Create,
 * Destroy(PANEL_ID), DestroyAll and OnDestroyManager are empty virtual hooks here. On destroy it
 * cancels queued DestroyPanel timeline calls before calling OnDestroyManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIManager : MonoBehaviour
{
    /// <summary>
    /// Each Awake overwrites this, so the last manager awakened is the one held.
    /// </summary>
    public static UIManager instance;
    public UICamera uiCamera;
    public Transform topLeft, topRight, bottomLeft, bottomRight, center, left, right;
    public AudioListener listener;
    protected BasePanel nowPanel;//当前面板  
    protected List<UpdateFunction> updateList = new List<UpdateFunction>();
    protected List<GameObject> goList = new List<GameObject>();
    protected PANEL_ID nowId = PANEL_ID.MainScene_TowerShopPanel;
    void Awake()
    {
        StartUIManager();
    }

    public virtual void StartUIManager()
    {
        instance = this;
    }

   public  void ChangeSound()
    {
    }

    protected bool IsSameLayer(PANEL_ID id1, PANEL_ID id2) //判断两个面板是否是同一层级的
    {
        // Returns false for every pair in this class.
        return false;
    }
    //设置层级关系  Create
    public virtual GameObject Create(PANEL_ID panelId)
    {  
        return null;
    }

    public virtual void Destroy(PANEL_ID panelId)
    {
       
    }
    /// <summary>
    /// 从面板上获取界面
    /// </summary>
    /// <param name="panelId"></param>
    /// <returns></returns>
    public GameObject GetPanelById(PANEL_ID panelId)
    {
        GameObject t = null;

        // This is a linear scan that skips null entries and returns the first match. Each non-null
        // entry needs a BasePanel component, or reading panelId throws.
        for (int i = 0; i < goList.Count; i++)
        {
            t = goList[i];
            if (t != null && t.GetComponent<BasePanel>().panelId == panelId)
            {
                return t;
            }
        }

        return null;
    }

    protected void DestroyPanel(object obj)
    {
        // The GameObject argument makes this call Unity's Object.Destroy rather than the PANEL_ID
        // overload.
        Destroy((GameObject)obj);
    }

    void OnDestroy()
    {
        if (TimeLine.GetInstance() != null)
        {
            // A new delegate for the same method on this instance compares equal to one registered
            // earlier, so it can be used for removal.
            TimeLine.GetInstance().RemoveTimeEvent(new TimeLineCall(DestroyPanel));
        }
        OnDestroyManager();
    }

    protected virtual void OnDestroyManager()
    {
    }

    void Update()
    {
        int count = updateList.Count;
        // The loop runs backward over the count taken first. Callbacks added during the frame
        // start next frame, and one that removes itself does not shift entries still to run.
        for (int i = count - 1; i >= 0; i--)
        {
            if (updateList[i] != null)
            {
                updateList[i]();
            }
        }
    }

    public void AddUpdate(UpdateFunction update)
    {
        updateList.Add(update);
    }

    public void RemoveUpdate(UpdateFunction update)
    {
        // Only the first matching delegate is removed, so one added twice runs until it is removed
        // twice.
        updateList.Remove(update);
    }

    public virtual void DestroyAll()
    {
    }
    
}
