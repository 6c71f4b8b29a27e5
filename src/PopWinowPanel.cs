using UnityEngine;

public abstract class PopWinowPanel : MonoBehaviour
{
    //----初始化
    public abstract void InitModel(params object[] args);
    public abstract void UseBtnClickHandler(GameObject useBtn);

    /// <summary>
    /// Expects a child named "btn"; children whose name contains "Cancel" get
    /// CancelBtnClickHandler, all others UseBtnClickHandler. Handlers are registered once, even
    /// across repeated enables.
    /// </summary>
    public void OnEnable()
    {
        Transform btn = transform.Find("btn");
        foreach(Transform tranObj in btn)
        {
            if (tranObj.name.Contains("Cancel"))
            {
                UIEventListener.Get(tranObj.gameObject).onClick -= CancelBtnClickHandler;
                UIEventListener.Get(tranObj.gameObject).onClick += CancelBtnClickHandler;
              
            }
            else
            {
                UIEventListener.Get(tranObj.gameObject).onClick -= UseBtnClickHandler;
                UIEventListener.Get(tranObj.gameObject).onClick += UseBtnClickHandler;
            }
        }
      
    }
    public virtual void CancelBtnClickHandler(GameObject cancelBtn)
    {
        Destroy(this.gameObject);
    }
  
}
