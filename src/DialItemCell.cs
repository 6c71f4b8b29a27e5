/*
 * Displays one dial cell. Create adds the prefab at DragItem.daojukuang as a child once, scaled up
 * 1.5 times, and fills its BoxItemGrid with the given id. AnimSelect shows or hides the highlight
 * object.
 */
using Core;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class DialItemCell : MonoBehaviour 
{
    public UI2DSprite sp;
    public GameObject animObject;
    public UILabel labNum;
    public int nowId;
    GameObject goDaojukuang;
    public void Create(int id)
    {
        nowId = id;
        // The check by clone name keeps repeated Create calls from adding a second copy of the
        // prefab.
        if (transform.Find("DropItemGridTiny(Clone)") == null)
        {
            string path = UI.DragItem.commonPrePath + "/" + UI.DragItem.daojukuang;
            goDaojukuang = GameTools.AddChild(gameObject, path);
            goDaojukuang.transform.localScale *= 1.5f;
        }
        Singleton<DataPool>.Instance.mActiveManager.GoInitModel(goDaojukuang.GetComponent<BoxItemGrid>(), id);
        animObject.SetActive(false);
    }
    public void AnimSelect(bool bl)
    {
        animObject.SetActive(bl);
    }
}
