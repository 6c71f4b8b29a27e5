/*
 * Sends the comment reward request only on the two listed platform types, and only once the
 * highest attackable chapter is at least 2 and the role has not commented yet.
 */
using Core;
using UnityEngine;


public class FocusOnGooglePlayModel
{
    public com.torlebex.xxjn.proto.GetCommentResponse commentRewradResponse;
    public FocusOnGooglePlayModel()
    {

    }
    public void OpenFocusOnGooglePlayPanel()
    {
        if (GameMain.Instance.platform_type != PLATFORM_TYPE.PLATFORM_R2 && GameMain.Instance.platform_type != PLATFORM_TYPE.PLT_R2G_IOS)
        {
            return;
        }
        if (com.lorlatra.battlemodule.Util.GetMaxCanAttackChapterId() >= 2 && !Singleton<DataPool>.Instance.roleModel.is_comment)
        {
            GGameMsgProcess.GetInstance().SendGetCommentGoogle();
        }
    }
}
