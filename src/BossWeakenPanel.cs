/*
 * On Awake, waits countDown seconds and then sends the peek-finish message once.
 */
using UnityEngine;
using Core;
 

public class BossWeakenPanel : MonoBehaviour
{
    [Header("多少秒后显示开始同步复活协议")]
    public float countDown;

    public void Awake()
    {
        Invoke("SetBtnEnable", countDown);
    }
    public void SetBtnEnable()
    {
        GGameMsgProcess.GetInstance().SendPeekFinish();
    }
}
