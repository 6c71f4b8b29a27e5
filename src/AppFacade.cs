/*
 * Gives the program one lazily created AppFacade; StartUp then sets up an empty string-keyed model
 * map and initializes the controller, in that order.
 */
using System.Collections.Generic;

public class AppFacade:Facade //程序外观类  
{
    private static AppFacade _instance;

    /// <summary>
    /// 取得AppFacade单一实例 
    /// <note>使用该实例进行各种操作 </note> 
    /// </summary>
    public static AppFacade Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Stays null until StartUp runs, and each StartUp call replaces it with a new empty
    /// dictionary.
    /// </summary>
    public IDictionary<string, IModel> m_modelMap;//Model对象容器

    /// <summary>
    /// 程序外观类启动 
    /// </summary>
    public void StartUp()
    {
        m_modelMap = new Dictionary<string, IModel>(); //初始化Model对象容器
        Controller.Instance.InitializeController(); //控制器初始化
    }
}
