using System;
using UnityEngine;
using CyraNia.Resource;

namespace Audio
{
    /// <summary>
    /// Plays the looping background music and the one-shot sound effects; PlayOrStop and
    /// PlayOrStopEffect are the music and effect switches of the settings panel.
    /// </summary>
    public class AudioManagerV2 : UnitySingleton<AudioManagerV2>
    {
        /// <summary>
        /// The music last asked for, kept while music is off so it can start again.
        /// </summary>
        public AudioClip bgClip;
        public bool PlayOrStop = true;
        public bool PlayOrStopEffect = true;

        private AudioSource bgSource;
        private AudioSource effectSource;

        private AudioSource BgSource
        {
            get
            {
                if (bgSource == null)
                {
                    bgSource = gameObject.AddComponent<AudioSource>();
                    bgSource.loop = true;
                    bgSource.volume = AppConst.AudioVolume;
                }
                return bgSource;
            }
        }

        private AudioSource EffectSource
        {
            get
            {
                if (effectSource == null)
                {
                    effectSource = gameObject.AddComponent<AudioSource>();
                }
                return effectSource;
            }
        }

        // GuildFightHeroAnimationMgr's p_music command arrives as this broadcast.
        void OnEnable()
        {
            Messenger.AddListener<string[]>(NotiConst.p_music, OnPlayMusic);
        }

        void OnDisable()
        {
            Messenger.RemoveListener<string[]>(NotiConst.p_music, OnPlayMusic);
        }

        /// <summary>
        /// Plays the track named after AudioDefine (e.g. "1") from the music folder bg_prePath.
        /// </summary>
        public void PlayBgAudio(string musicName)
        {
            ResourceUnit unit = ResourcesManager.Instance.loadMusic(AudioDefine.bg_prePath, musicName);
            PlayBackgroundSound(unit == null ? null : unit.Asset as AudioClip);
        }

        public void PlayBackgroundSound(AudioClip clip)
        {
            bgClip = clip;
            if (!PlayOrStop || clip == null)
            {
                return;
            }
            BgSource.clip = clip;
            BgSource.Play();
        }

        public void StopBackgroundSound()
        {
            BgSource.Stop();
        }

        public void PlaySound(AudioClip clip)
        {
            if (PlayOrStopEffect && clip != null)
            {
                EffectSource.PlayOneShot(clip);
            }
        }

        /// <summary>
        /// The p_music animation command: content[0] is a NotiConst.musicType (name or number),
        /// content[1] the clip name in that type's folder.
        /// </summary>
        public void OnPlayMusic(string[] content)
        {
            NotiConst.musicType type = (NotiConst.musicType)Enum.Parse(typeof(NotiConst.musicType), content[0]);
            PlaySound(Singleton<CurLevelResPool>.Instance.LoadMusicRes(type, content[1]));
        }
    }
}
