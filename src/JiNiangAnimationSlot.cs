/*
 * Plays Spine animations on a character when a broadcast signal arrives, and treats a looping idle
 * as the resting state. Enabling the component subscribes to the signal and starts idle. Any other
 * animation name plays once with a matching voice clip, and the isPlay flag ignores further
 * triggers until the skeleton's Complete event clears it and returns to idle. Voice clips are
 * looked up by a numeric id taken from the skeleton object's name and a body position chosen by
 * the animation name.
 */
using Spine;
using UnityEngine;

public class JiNiangAnimationSlot : MonoBehaviour {
    public SkeletonAnimation skeletonAnimation;
    bool isPlay = true;

    void Awake() {
        skeletonAnimation.ignoreTimeScale = true;
    }

    void OnEnable() {
        Messenger.AddListener<string>(NotiConst.uiLogic_trigger_JiNiangAnimtion_Signal, OnJiNiangAnimationTrigger);
        // Resets the character to idle each time the component is enabled.
        OnJiNiangAnimationTrigger("idle");
    }

    void OnDisable() {
        Messenger.RemoveListener<string>(NotiConst.uiLogic_trigger_JiNiangAnimtion_Signal, OnJiNiangAnimationTrigger);
    }

    public void OnJiNiangAnimationTrigger(string animtionName) {
        // While a one-shot animation is running, every trigger is ignored, idle included.
        if (isPlay) {
            if (animtionName == "idle") skeletonAnimation.loop = true;
            skeletonAnimation.AnimationName = animtionName;
            if (animtionName != "idle") {
                PlaySound(animtionName);
                // The completion handler clears isPlay and switches back to idle.
                skeletonAnimation.state.Complete += onAnimationCompeleteHandler;
                isPlay = false;
            }
        }
    }

    public void onAnimationCompeleteHandler(Spine.AnimationState state, int trackIndex, int loopCount) {
        isPlay = true;
        OnJiNiangAnimationTrigger("idle");
    }
    /// <summary>
    /// 动画播放声音
    /// </summary>
    /// <param name="animationName"></param>
    public void PlaySound(string animationName) {
        // The id is the part of the object name before any '(', so "1003(Clone)" gives 1003;
        // int.Parse throws if that part is not an integer.
        string name = skeletonAnimation.name;
        string[] names = name.Split('(');
        int pId = 0;      
        if (names.Length > 0) {
            pId = int.Parse(names[0]);
        }
        if (pId == 0) {
            return;
        }
        // The names head, body and leg map to sound positions 1, 2 and 3; any other animation name
        // plays no sound.
        switch (animationName) {
            case "head":
                Cfg_Girl_Sound headVO = GameMain.Instance.staticDataPool.configGirlSound.GetVoByGirlIdAndPos(pId, 1);
                if (headVO != null)
                    PlayOneSound(headVO.sound);
                break;
            case "body":
                Cfg_Girl_Sound bodyVO = GameMain.Instance.staticDataPool.configGirlSound.GetVoByGirlIdAndPos(pId, 2);
                if (bodyVO != null)
                    PlayOneSound(bodyVO.sound);
                break;
            case "leg":
                Cfg_Girl_Sound legVO = GameMain.Instance.staticDataPool.configGirlSound.GetVoByGirlIdAndPos(pId, 3);
                if (legVO != null)
                    PlayOneSound(legVO.sound);
                break;
        }
    }    
    

    public void PlayOneSound(string musicName) {
        Singleton<CurLevelResPool>.Instance.InitMusic();
        AudioClip myMusic = Singleton<CurLevelResPool>.Instance.LoadMusicRes(NotiConst.musicType.soulSound, musicName);        
        if (myMusic != null) {
            UnitySingleton<Audio.AudioManagerV2>.Instance.PlaySound(myMusic);
        }
    }



}
