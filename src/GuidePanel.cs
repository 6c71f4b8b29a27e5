/*
 * Shows the description of the current guide step from the static guide pool; a tap anywhere on
 * the panel destroys it.
 */
using UnityEngine;
using LitJson;
using JNDebugger;

public class GuidePanel : MonoBehaviour
{
    public UILabel txtDesc;

    void Start()
        {

        UIEventListener.Get(gameObject).onClick = BtnClick;

        StaticGuideVo vo = Singleton<StaticDataPool>.Instance.staticStaticGuideVoPool.GetVoData(
            Singleton<DataPool>.Instance.guideId);
        txtDesc.text = vo.Desc;
    }

    void BtnClick(GameObject goObj)
    {
        Destroy(gameObject);
    }
}
