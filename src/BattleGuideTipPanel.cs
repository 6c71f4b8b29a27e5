/*
 * Shows a tutorial dialogue line with a speaker portrait and moves the guide on when a background
 * is tapped or on its own after a delay. SetContent picks the left or right speaker slot, fills
 * name and text, shows the portrait and arms a timer. Update polls that timer and, once it runs
 * out, fires clickSignal a single time, which is the same callback a tap fires.
 */
using UnityEngine;

using LitJson;
using JNDebugger;
using com.torlebex.xxjn.proto;

/// <summary>
/// 引导教学对话界面.
/// </summary>
public class BattleGuideTipPanel : MonoBehaviour 
{
    public GameObject[] bg;
    public UILabel nameLabel;
	public UILabel contentLabel;
    public Callback clickSignal;

    float timeInvoke = 1.5f;//1.5秒执行下一步.
    /// <summary>
    /// A negative value means no auto-advance is pending; SetContent sets it to the realtime clock.
    /// </summary>
    float timeStart = -1;
    public selectManager selectMgr;

	// Use this for initialization
	void Start () 
    {
        // Both backgrounds route to the same handler, so tapping either one advances the dialogue.
        UIEventListener.Get(bg[0]).onClick = BtnClick;
        UIEventListener.Get(bg[1]).onClick = BtnClick;
	}

    // Update is called once per frame
    void Update () 
    {
        NextStepAutomaticByThreeSecond();
	}

    public void OnClose()
    {
        Singleton<UILiHuiManager>.Instance.RemoveCurShowUnit();
    }

    public void SetContent(int avator, bool isLeft, string content)
    {
       
        selectMgr.SetStar(isLeft ? 0 : 1);

        // The name comes from the hero config entry whose id equals avator, so that id must exist
        // in the pool.
        selectMgr.curStar.transform.Find("GameObject/name").GetComponent<UILabel>().text = Singleton<StaticDataPool>.Instance.configHeroPool._datapool.Find(t => t.id == avator).name;
        selectMgr.curStar.transform.Find("dialogueText").GetComponent<UILabel>().text = content;

        Singleton<UILiHuiManager>.Instance.ShowGetSoul(selectMgr.curStar, avator);

        // A right-hand speaker's skeleton is mirrored horizontally.
        if (!isLeft)
        {
            SkeletonAnimation anim = Singleton<UILiHuiManager>.Instance.showUnit.liHui.GetComponent<SkeletonAnimation>();
            anim.Skeleton.FlipX = true;
        }
        SetNextStepAutomaticStartTime();
    }

    void BtnClick(GameObject goObj)
    {
        //点击后进入下一话.
        if (clickSignal != null)
        {
            clickSignal();
        }
    }

    /// <summary>
    /// 设置自动下一步开始时间.
    /// </summary>
    private void SetNextStepAutomaticStartTime()
    {
        timeStart=Time.realtimeSinceStartup;
    }

    /// <summary>
    /// 1.5秒后自动执行下一步骤.
    /// </summary>
    void NextStepAutomaticByThreeSecond()
    {
        if (timeStart < 0)
        {
            return;
        }
        // Example: SetContent at realtime 10.0 fires clickSignal on the first frame after 11.5.
        // Resetting to -1 keeps it from firing again on every later frame.
        if (Time.realtimeSinceStartup > timeStart + timeInvoke)
        {
            if (clickSignal != null)
            {
                clickSignal();
            }

            timeStart = -1;
        }
    }
}
