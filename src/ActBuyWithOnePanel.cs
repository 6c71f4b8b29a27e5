/*
 * Builds the buy-with-one activity list on Awake. It adds one item panel per static pool entry
 * under the grid and keeps each one in listItems. SetStartTime shows the date range and the
 * description of static activity entry 7.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActBuyWithOnePanel : MonoBehaviour {

    public UILabel labStartTime;
    public UIScrollView scrView;

    private int nItemNum;
    public GameObject pBuyWithOneItemPanel;
    public UIGrid grid;         //装物品的gridgo
    public UILabel desc;

    private List<ActBuyWithOneItemPanel> listItems = new List<ActBuyWithOneItemPanel>();

    /// <summary>
    /// Asks for entries by ids 1 through the pool's count, so the loop relies on those ids
    /// existing. Each item gets its data right after AddChild, before its own Start runs.
    /// </summary>
    void Awake()
    {
        SendActBuyMessage();
        nItemNum = Singleton<StaticDataPool>.Instance.staticActBuyWithOnePool._datapool.Count;
        for (int i = 1; i <= nItemNum;++i )
        {
            GameObject pBuyWithOneItem  =  NGUITools.AddChild(grid.gameObject, pBuyWithOneItemPanel);                  
            ActBuyWithOneItemPanel itemActBuyWithOne2 = pBuyWithOneItem.GetComponent<ActBuyWithOneItemPanel>();
            itemActBuyWithOne2.SetActDataVo(Singleton<StaticDataPool>.Instance.staticActBuyWithOnePool.GetStaticDataVo(i));
            listItems.Add(itemActBuyWithOne2);

        }
        
    }
    private void SendActBuyMessage()
    {
    }

    void OnDisable()
    {
       
    }
    void OnEnable()
    {
       
        
    }


	public void SetStartTime (int startTime, int endAt)
	{
		MyDateTime startTimeTemp = new MyDateTime (startTime);
		MyDateTime endAtTemp = new MyDateTime (endAt);
		string tempString = "[00ff2a]" + startTimeTemp.time.Year + "." +
                                          startTimeTemp.time.Month + "." +
                                          startTimeTemp.time.Day + "-" +
                                          endAtTemp.time.Year + "." +
                                          endAtTemp.time.Month + "." +
                                          endAtTemp.time.Day +
                                          "[-]";
		labStartTime.text = tempString;
		
		// The description is read here, so it updates only when SetStartTime is called.
		StaticActivityVo actDataVo = Singleton<StaticDataPool>.Instance.staticActivityPool.GetStaticDataVo(7);
         desc.text = actDataVo.desc;
	}
}
