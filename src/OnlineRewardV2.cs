/*
 * Shows the online-reward button. While enabled, it listens for the online-reward state signal and
 * redraws. With no reward id it hides itself. While seconds remain it shows a countdown, or starts
 * the counter if no event data exists yet. At zero it enables the effect and collider, so a click
 * can send OnlineGiftPacket.
 */
using UnityEngine;
using Core;

public class OnlineRewardV2 : MonoBehaviour
{
    public UILabel label;
    public GameObject texiao;
    public Collider button;

    void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_onlinereward_statechange_signal, UpdateView);
        // Draws once on enable rather than waiting for the first signal.
        UpdateView(); 
    }

    // Use this for initialization
    void Start()
    {
        // Uses = rather than +=, so any other onClick handler on this object is replaced.
        UIEventListener.Get(gameObject).onClick = BtnClick;
    }

    private void BtnClick(GameObject goObj)
    {
        OnlineGiftPacket packet = new OnlineGiftPacket();
        GameMain.Instance.Send(packet);
    }

    public void Reset()
    {
        texiao.SetActive(false);
        button.enabled = false;
    }

    private void UpdateView()
    {
        // Effect and collider are switched off first, so only the ready branch can turn them back
        // on.
        Reset();
        if (Singleton<RoleModel>.Instance.onlineId == 0)
        {
            // Deactivating itself triggers OnDisable, which removes the listener. After that, only
            // outside code can bring the button back.
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
            if (Singleton<RoleModel>.Instance.onlineLeftSecs > 0)
            {
                // If no countdown event data exists yet, the counter is started and the label is
                // left unchanged during this call.
                if (Singleton<MainCtrl>.Instance.eventData == null) 
                {
                    Singleton<MainCtrl>.Instance.StartCount();
                }
                else
                {
                    // Formats the remaining seconds with ':' as the separator.
                    label.text = vp_TimeUtility.TimeToString(Singleton<RoleModel>.Instance.onlineLeftSecs, true, true, true, false, false, false, ':');
                }
            }
            else
            {
                label.text = string.Empty;
                texiao.SetActive(true);
                button.enabled = true;
            }

        }

    }

    void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_onlinereward_statechange_signal, UpdateView);
    }
}
