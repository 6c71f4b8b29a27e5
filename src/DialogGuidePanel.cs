/*
 * Holds a guide pop-up whose text is revealed one character at a time. Create stores the guide
 * entry, and Show splits its Desc on '#' into a speaker id and the line. Id 0 writes into the role
 * label and any other id into the other label. PlayWord advances the reveal, and a tap on the
 * panel jumps it near the end. Start subscribes to the save-guide-step response and OnDestroy
 * unsubscribes.
 */
using System;
using UnityEngine;
using LitJson;
using JNDebugger;


/// <summary>
/// 引导弹框界面.
/// </summary>
public class DialogGuidePanel : MonoBehaviour
{
    public UILabel txtOther;
    public UI2DSprite bgOther;
    public UI2DSprite iconOther;
    public UILabel txtRole;
    public UI2DSprite bgRole;
    public UI2DSprite iconRole;
    public UI2DSprite bg;
    private StaticGuideVo guideVo;
    private string word;
    private int wordIndex;
    private int playSpeed;
    /// <summary>
    /// This speaker selector is parsed from Desc. It starts at 1, so the other label is used until
    /// Show parses a value.
    /// </summary>
    private int id = 1;
    void Start()
    {
        GameMain.Instance.evt.AddListener(Opcodes.RESPONSE_SaveGuideStepResponse, OnGuide);
        UIEventListener.Get(gameObject).onClick = BtnClick;
    }

    void BtnClick(GameObject goObj)
    {
        if (wordIndex < word.Length)
        {
            // Jumps the reveal forward so that the next printed substring is all but the last
            // character.
            wordIndex = word.Length - 1;
            PlayWord(0);
        }
    }

    void OnGuide(System.Object obj)
    {
        if (guideVo != null && guideVo.id != Singleton<DataPool>.Instance.guideId)
        {
            StaticGuideVo vo = Singleton<StaticDataPool>.Instance.staticStaticGuideVoPool.GetVoData(Singleton<DataPool>.Instance.guideId);
        }
    }

    public void Create(StaticGuideVo pram)
    {
        guideVo = pram;
        Show();
    }

    void Show()
    {
        if (guideVo != null)
        {
            // Example: "0#Hello" gives id 0 and word "Hello". Empty pieces are dropped, so
            // "#0##Hi" also gives 0 and "Hi". Desc needs at least two non-empty pieces, and the
            // first must be numeric.
            string[] vec = guideVo.Desc.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            id = int.Parse(vec[0]);
            word = vec[1];
        }
    }

    bool PlayWord(float tm)
    {
        // Counts calls, and only every fourth call prints one more character. With wordIndex 2 on
        // that call, the label shows word.Substring(0, 2) and wordIndex becomes 3.
        playSpeed++;
        if (playSpeed == 4)
        {
            playSpeed = 0;
            if (id == 0)
            {
                txtRole.text = word.Substring(0, wordIndex);
            }
            else
            {
                txtOther.text = word.Substring(0, wordIndex);
            }
            wordIndex++;
        }
        return false;
    }

    private void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(Opcodes.RESPONSE_SaveGuideStepResponse, OnGuide);
    }
}
