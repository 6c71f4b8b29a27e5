/*
 * Runs the sound and notification settings panel. Awake copies the saved flags from gameData (or
 * keeps the true defaults when there is no gameData) into each UIToggle's starting state. The
 * toggle callbacks write each change straight into gameData and, for audio, into the audio
 * manager. OnDisable saves gameData, so changes persist when the panel closes.
 */
using System;
using Audio;
using UnityEngine;

public class SystemSetPanel : MonoBehaviour
{
	public UIToggle yinyueOpen;

	public UIToggle yinyueClose;

	public UIToggle yinxiaoOpen;

	public UIToggle yinxiaoClose;

	public UIToggle noticeBoss;

	public UIToggle noticeEnergyFull;

	public UIToggle noticeEnergySupply;

	public UIToggle noticeBuildFree;

	public UIToggle noticeExpeditionComplete;

	public UIToggle noticeStoreRefresh;

	/// <summary>
	/// These defaults of true are what the toggles start with when gameData is null.
	/// </summary>
	public bool mSaveAudioType = true;

	public bool mSaveSoundEffect = true;

	public bool mSaveNoticeBossEnable = true;

	public bool mSaveNoticeEnergyFullEnable = true;

	public bool mSaveNoticeEnergySupplyEnable = true;

	public bool mSaveNoticeBuildFreeEnable = true;

	public bool mSaveNoticeExpeditionCompleteEnable = true;

	public bool mSaveNoticeStoreRefreshEnable = true;

	private void Awake()
	{
		if (Singleton<GameDataManager>.Instance.gameData != null)
		{
			mSaveAudioType = Singleton<GameDataManager>.Instance.gameData.bMusicEnable;
			mSaveSoundEffect = Singleton<GameDataManager>.Instance.gameData.bSoundEnable;
			mSaveNoticeBossEnable = Singleton<GameDataManager>.Instance.gameData.bNoticeBossEnable;
			mSaveNoticeEnergyFullEnable = Singleton<GameDataManager>.Instance.gameData.bNoticeEnergyFullEnable;
			mSaveNoticeEnergySupplyEnable = Singleton<GameDataManager>.Instance.gameData.bNoticeEnergySupplyEnable;
			mSaveNoticeBuildFreeEnable = Singleton<GameDataManager>.Instance.gameData.bNoticeBuildFreeEnable;
			mSaveNoticeExpeditionCompleteEnable = Singleton<GameDataManager>.Instance.gameData.bNoticeExpeditionCompleteEnable;
			mSaveNoticeStoreRefreshEnable = Singleton<GameDataManager>.Instance.gameData.bNoticeStoreRefreshEnable;
		}
		// Music and sound each use a pair of toggles, and exactly one of the pair starts active.
		// These four toggles are not null-checked, unlike the notice toggles below.
		if (mSaveAudioType)
		{
			yinyueOpen.startsActive = true;
			yinyueClose.startsActive = false;
		}
		else
		{
			yinyueClose.startsActive = true;
			yinyueOpen.startsActive = false;
		}
		if (mSaveSoundEffect)
		{
			yinxiaoOpen.startsActive = true;
			yinxiaoClose.startsActive = false;
		}
		else
		{
			yinxiaoClose.startsActive = true;
			yinxiaoOpen.startsActive = false;
		}
		// Notice toggles may be absent from the panel, so each is set only when assigned.
		if (noticeBoss != null)
		{
			noticeBoss.startsActive = mSaveNoticeBossEnable;
		}
		if (noticeEnergyFull != null)
		{
			noticeEnergyFull.startsActive = mSaveNoticeEnergyFullEnable;
		}
		if (noticeEnergySupply != null)
		{
			noticeEnergySupply.startsActive = mSaveNoticeEnergySupplyEnable;
		}
		if (noticeBuildFree != null)
		{
			noticeBuildFree.startsActive = mSaveNoticeBuildFreeEnable;
		}
		if (noticeExpeditionComplete != null)
		{
			noticeExpeditionComplete.startsActive = mSaveNoticeExpeditionCompleteEnable;
		}
		if (noticeStoreRefresh != null)
		{
			noticeStoreRefresh.startsActive = mSaveNoticeStoreRefreshEnable;
		}
	}

	private void OnDisable()
	{
		// Runs on disable and before destruction, so the flags changed by the handlers below are
		// written out when the panel closes.
		Singleton<GameDataManager>.Instance.Save();
	}

	public void OnReturn()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public void OnPlayAudio()
	{
		// Both toggles of a pair fire when the selection changes. Only the one turning on acts, so
		// the toggle switching off does not undo the change.
		if (UIToggle.current.value)
		{
			UnitySingleton<AudioManagerV2>.Instance.PlayOrStop = true;
			// The flag is changed in memory only; it is saved when the panel is disabled.
			Singleton<GameDataManager>.Instance.gameData.bMusicEnable = true;
			UnitySingleton<AudioManagerV2>.Instance.PlayBackgroundSound(UnitySingleton<AudioManagerV2>.Instance.bgClip);
		}
	}

	public void OnStopAudio()
	{
		if (UIToggle.current.value)
		{
			UnitySingleton<AudioManagerV2>.Instance.PlayOrStop = false;
			Singleton<GameDataManager>.Instance.gameData.bMusicEnable = false;
			UnitySingleton<AudioManagerV2>.Instance.StopBackgroundSound();
		}
	}

	public void OnOpenSoundEffect()
	{
		if (UIToggle.current.value)
		{
			UnitySingleton<AudioManagerV2>.Instance.PlayOrStopEffect = true;
			Singleton<GameDataManager>.Instance.gameData.bSoundEnable = true;
		}
	}

	public void OnCloseSoundEffect()
	{
		if (UIToggle.current.value)
		{
			UnitySingleton<AudioManagerV2>.Instance.PlayOrStopEffect = false;
			Singleton<GameDataManager>.Instance.gameData.bSoundEnable = false;
		}
	}

	public void OnNoticeBossEnable()
	{
		// Unlike the audio handlers, notice handlers store the toggle value whether it is true or
		// false.
		Singleton<GameDataManager>.Instance.gameData.bNoticeBossEnable = UIToggle.current.value;
	}

	public void OnNoticeEnergyFullEnable()
	{
		Singleton<GameDataManager>.Instance.gameData.bNoticeEnergyFullEnable = UIToggle.current.value;
	}

	public void OnNoticeEnergySupplyEnable()
	{
		Singleton<GameDataManager>.Instance.gameData.bNoticeEnergySupplyEnable = UIToggle.current.value;
	}

	public void OnNoticeBuildFreeEnable()
	{
		Singleton<GameDataManager>.Instance.gameData.bNoticeBuildFreeEnable = UIToggle.current.value;
	}

	public void OnNoticeExpeditionCompleteEnable()
	{
		Singleton<GameDataManager>.Instance.gameData.bNoticeExpeditionCompleteEnable = UIToggle.current.value;
	}

	public void OnNoticeStoreRefreshEnable()
	{
		Singleton<GameDataManager>.Instance.gameData.bNoticeStoreRefreshEnable = UIToggle.current.value;
	}
}
