/*
 * A popup for a sign-in reward, driven by fields set before it opens. state chooses which of three
 * views show, reward fills the reward grids, and needVipLevel fills the VIP notice. InitWidget
 * wires every button to close the popup and, for an ItemDrop of type 1 with frag 0, calls
 * ShowGetSoul with its item id. OnEnable resets and rebuilds the views.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class Vip_QianDaoPanel : PanelUnit
{
    public QianDao_HuoDeState state;

    public int needVipLevel = 0;

    public object reward;

    public override void InitWidget()
	{
        foreach	(var btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
        }

        // reward must be an object[] with at least two elements; if the second is not an ItemDrop,
        // the check is skipped.
        ItemDrop itemDrop = ((object[])reward)[1] as ItemDrop;
        if (itemDrop != null && itemDrop.type == 1)
        {
            if (itemDrop.frag == 0)
            {
                Singleton<SceneMgr>.Instance.ShowGetSoul(itemDrop.itemId, null);
            }
        }
    }
 
    public override void OnEnable()
    {
        InitView();
    }

    public void OnBtnClick(GameObject btn)
    {
        Hide();
    }


    private void Reset()
    {
        // Hides views 0–2 so switching state never leaves an earlier view showing.
        for (int i = 0; i < 3; i++)
        {
            basePanel.view[i].gameObject.SetActive(false);
        }
    }
    private void InitView()
    { 
        Reset();
        switch (state)
        {
            case QianDao_HuoDeState.signWithVIP:
                basePanel.view[0].gameObject.SetActive(true);
                basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(reward);
                basePanel.view[2].gameObject.SetActive(true);//vip达标
                basePanel.view[2].GetComponent<BoxItemGrid>().InitModel(reward);
                break;
            case QianDao_HuoDeState.signNoVip:
                basePanel.view[0].gameObject.SetActive(true);
                basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(reward);
                basePanel.view[1].gameObject.SetActive(true);//VIP未达标
                // A value of zero or less leaves the label empty instead of showing level text.
                if (needVipLevel > 0)
                {
                    basePanel.view[1].GetComponent<UILabel>().text = GameTools.GetErrCodeText(8167, needVipLevel.ToString());
                }
                else
                {
                    basePanel.view[1].GetComponent<UILabel>().text = string.Empty;
                }
                break;
            case QianDao_HuoDeState.onlyVip:
                basePanel.view[2].gameObject.SetActive(true);//vip达标
                basePanel.view[2].GetComponent<BoxItemGrid>().InitModel(reward);
                break; 
        }
    }

}
