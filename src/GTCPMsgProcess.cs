/// <summary>
/// Base for message processors: Initialize first removes every listener on the game event hub, then
/// runs the Initialize_impl hook that subclasses override.
/// </summary>
public class GTCPMsgProcess 
{
    public GTCPMsgProcess()
    {
       
    }

   public  void Initialize()
    {
        unregAllMessageProcess();  
        Initialize_impl();
    }

   protected  virtual void Initialize_impl()
   {
   }

    /// <summary>
    /// 删除注销所有响应的消息
    /// </summary>
    private void unregAllMessageProcess()
   {
       GameMain.Instance.evt.RemoveAllListener();//所有监听者注销
    }
}
