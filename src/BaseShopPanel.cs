/*
 * Base class shared by the shop panels. It binds the cost, refresh-time and count labels and the
 * refresh button, and sends a click on that button to the subclass's ManualFreshQuest. It also
 * holds curStoreModel, which each subclass rebuilds from its server response and then draws.
 */
using com.lorlatra.battlemodule;
using DG.Tweening;
using ProtoBuf;
using UnityEngine;


public abstract class BaseShopPanel : PanelUnit
{

    




   

    public StoreModel curStoreModel;
    
    public bool isHalfPrice;

    //控件绑定
   public UILabel cost
    { get { return basePanel.label[0]; } }
    public UILabel refreshTimeTxt
    { get { return basePanel.label[1]; } }
    public UILabel num
    { get { return basePanel.label[2]; } }



    /// <summary>
    /// GetComponent runs on every read, so SetButtonAtate must be on the first button of
    /// basePanel.btns.
    /// </summary>
    public SetButtonAtate refreshBtn
    { get { return basePanel.btns[0].GetComponent<SetButtonAtate>(); } }
   
    public override void InitWidget()
    {
        UIEventListener.Get(this.refreshBtn.gameObject).onClick += BtnClick;
    }

    public override void OnUpdate()
    {
      
    }

    //刷新
    public abstract void ManualFreshQuest();

    //刷新
    public abstract void FreshBlackShopView();

    #region 响应服务器信息
    //响应拉取商品信息
    public abstract void OnGetNewShopResponse(object obj);

    //响应购买请求
    public abstract void OnBuyItemResponse(object obj);
    #endregion
    #region 点击事件
    private void BtnClick(GameObject goObj)
    {
        string name = goObj.name;
        // The handler picks its action by GameObject name, so renaming the button object stops
        // refresh clicks from reaching ManualFreshQuest.
        switch (name)
        {
            case "refreshBtn":
                ManualFreshQuest();                
                break;
        }
    }
    #endregion

    #region 属性控制方法
    /// <summary>
    /// Only newValue is used; it is passed straight to the refresh button's SetState.
    /// </summary>
    public  void FreshModelBuyState(bool oldValue,bool newValue)
    {       
       refreshBtn.SetState(newValue);

    }
    #endregion



}
