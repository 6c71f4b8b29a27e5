/*
 * While enabled, makes this object AppFacade's game-manager host and registers four managers under
 * fixed names. When disabled it removes them by the same names, so both lists must stay in step.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
public class CameraControl : MonoBehaviour
{
    void OnEnable()
    {
		AppFacade.Instance.AppGameManager = gameObject;
        AppFacade.Instance.AddManager<FxSpawnMgr>("FxSpawnMgr");
        AppFacade.Instance.AddManager<LiHuiSpawnMgr>("LiHuiSpawnMgr");
        AppFacade.Instance.AddManager<PauseEffectMgr>("PauseEffectMgr");
        AppFacade.Instance.AddManager<mTestRenderImageV2>("mTestRenderImageV2");
    }

    void OnDisable()
    {
        AppFacade.Instance.RemoveManager("FxSpawnMgr");
        AppFacade.Instance.RemoveManager("LiHuiSpawnMgr");
        AppFacade.Instance.RemoveManager("PauseEffectMgr");
        AppFacade.Instance.RemoveManager("mTestRenderImageV2");
    }
}
}
