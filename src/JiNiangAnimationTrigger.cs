/*
 * Clicking this object broadcasts its own name as the animation to play.
 */
using System.Security.Cryptography;
using UnityEngine;

public class JiNiangAnimationTrigger : MonoBehaviour {
    void OnClick() {
        Messenger.Broadcast<string>(NotiConst.uiLogic_trigger_JiNiangAnimtion_Signal, transform.name);
    }
}
