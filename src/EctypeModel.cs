/*
 * Builds a client-side view of stage progress. EctypeModel makes one EctypeChapterInfo per chapter
 * config. Each chapter wraps every stage whose static config carries its chapter id and builds a
 * ChapterBoxInfo for its reward boxes. Unit and box properties look up static config and the
 * server cache dictionary on every read instead of storing copies, so they always reflect the
 * current data pool. Static data must be loaded before EctypeModel is constructed, and a chapter
 * must be built before its boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Stores only the stage id and two flags; every other value is looked up on demand.
/// </summary>
[Serializable]
public class EctypeUnitInfo
{
    public int ectypeId;
    public int curSweepDiff;    // 扫荡难度
    public bool needShowCreateEffect;   // 剧情关卡是否展示特效动画

    public EctypeUnitInfo(int ectypeId)
    {
        this.ectypeId = ectypeId;
    }

    // 是否可以攻击
    public bool canClick
    {
        get
        {
            // Treats stage ids as ordered by progression: any id at or below the highest
            // attackable id is clickable.
            return ectypeId <= com.lorlatra.battlemodule.Util.GetMaxCanAttackEctypeId();
        }
    }

    public StaticEctypeVo vo
    {
        get { return GameMain.Instance.staticDataPool.staticEctypePool.GetVoData(ectypeId); }
    }

    public com.torlebex.xxjn.proto.CacheEctype cacheEctype
    {
        get
        {
            com.torlebex.xxjn.proto.CacheEctype tmpEctype = null;
            // TryGetValue leaves tmpEctype null when the stage has no cache entry, and callers map
            // that to zeros.
            GameMain.Instance.dataPool.ectypeDic.TryGetValue(ectypeId, out tmpEctype);
            return tmpEctype;
        }
    }

    public int leftChallengeNum
    {
        get
        {
            // Not clamped: with 5 daily attempts in config and 2 used this gives 3, but a cached
            // count above the limit gives a negative number.
            return vo.day_atk_num - challengeNum;
        }
    }

    public int challengeNum
    {
        get
        {
            // Each read of cacheEctype repeats the dictionary lookup, and a missing entry counts
            // as 0 attempts.
            if (cacheEctype == null)
            {
                return 0;
            }

            return cacheEctype.dayAtkNum;
        }
    }

    public int resetNum
    {
        get
        {
            com.torlebex.xxjn.proto.CacheEctype tmpEctype = null;
            GameMain.Instance.dataPool.ectypeDic.TryGetValue(ectypeId, out tmpEctype);
            if (tmpEctype == null)
            {
                return 0;
            }

            return tmpEctype.dayResetNum;
        }
    }

    public int CanResetNum
    {
        get
        {
            int curVip = GameMain.Instance.dataPool.roleInfo.vipLv;
            // The VIP config row whose id equals the role's VIP level must exist, because its
            // reset limit is read directly.
            int mRestNum = GameMain.Instance.staticDataPool.configVipPool._datapool.Find(t => t.id == curVip).ectype_reset_num;
            JNDebugger.Debugger.Log("curVip " + curVip + "可重置上限是" + mRestNum);
            return mRestNum;
        }
    }

    public int leftResetNum
    {
        get
        {
            // For example, a VIP limit of 3 with 1 reset used leaves 2.
            return CanResetNum - resetNum;
        }
    }

    // 当前难度的星星数
    public int starNum
    {
        get
        {
            com.torlebex.xxjn.proto.CacheEctype tmpEctype = null;
            GameMain.Instance.dataPool.ectypeDic.TryGetValue(ectypeId, out tmpEctype);
            if (tmpEctype == null)
            {
                return 0;
            }

            return tmpEctype.star;
        }
    }
}

/// <summary>
/// Holds one chapter's stages, ordered by id, plus its reward boxes and selection state.
/// </summary>
public class EctypeChapterInfo
{
    public int chapterId;   // 章节id

    // 当前章节的关卡列表
    public List<EctypeUnitInfo> ectypes = new List<EctypeUnitInfo>();

    public ChapterBoxInfo chapterBoxInfo;

    public EctypeUnitInfo select_ectype;

    public bool needShowEffect;

    public EctypeChapterInfo(int chapterId)
    {
        this.chapterId = chapterId;
        // Set only for chapter 1 while the highest attacked stage id is still 0.
        if (this.chapterId == 1 && com.lorlatra.battlemodule.Util.GetMaxAttackedEctypeId() == 0)
        {
            needShowEffect = true;
        }

        // Sorting by id keeps ectypes in ascending id order, which NextEctypeUnitInfo's clamp
        // bounds depend on.
        List<StaticEctypeVo> datas = GameMain.Instance.staticDataPool.staticEctypePool._datapool.Where(t => t.chapter_id == chapterId).OrderBy(t => t.id).ToList();
        foreach (var v in datas)
        {
            ectypes.Add(new EctypeUnitInfo(v.id));
        }

        // Built last because the ChapterBoxInfo constructor reads this chapter's rewardVos through
        // vo.id.
        chapterBoxInfo = new ChapterBoxInfo(this);
    }

    public CfgEctypeChapterVo vo
    {
        get { return GameMain.Instance.staticDataPool.chapterConfigPool.configs.Find(t => t.id == chapterId); }
    }

    public List<CfgEctypeChapterRewardVo> rewardVos
    {
        get
        {
            // Sorted by id so ChapterBoxInfo can take rewards by position.
            return GameMain.Instance.staticDataPool.ectypeChapterRewardDatatPool.configs.Where(t => t.chapter_id == vo.id).OrderBy(t=>t.id).ToList();
        }
    }

    public EctypeUnitInfo lastEctype
    {
        get
        {
            // Sorts a copy on every read, and an empty stage list makes the [0] index throw.
            return ectypes.OrderByDescending(t => t.ectypeId).ToArray()[0];
        }
    }
    public EctypeUnitInfo firstEctype
    {
        get
        {
            return ectypes.OrderBy(t => t.ectypeId).ToArray()[0];
        }
    }

    public EctypeUnitInfo NextEctypeUnitInfo(int curEctypeId, bool isNext)
    {
        // Steps one id forward or back, clamped to the chapter's id range. With ids 101 to 110,
        // moving forward from 110 gives 111, which clamps back to 110 and returns the same stage.
        // A gap in ids makes Find return null.
        int nextIndex = Mathf.Clamp(curEctypeId + (isNext ? 1 : -1),  firstEctype.ectypeId, lastEctype.ectypeId);
           
        return ectypes.Find(t => t.ectypeId == nextIndex);
    }

    // 是否可以攻击
    public bool canClick
    {
        get
        {
            return chapterId <= com.lorlatra.battlemodule.Util.GetMaxCanAttackChapterId();
        }
    }

    public int allStartNum
    {
        get
        {
            int tmpStarNum = 0;
            foreach (EctypeUnitInfo v in ectypes)
            {
                // Adds each stage's cached star count, so uncached stages add 0.
                tmpStarNum += v.starNum;
            }

            return tmpStarNum;
        }
    }

    /// <summary>
    /// Maximum stars for the chapter, which is the stage count times three.
    /// </summary>
    public int curAllVoStarNum
    {
        get
        {
            int tmpStarNum = 0;
            for (int i = 0; i < ectypes.Count; ++i)
            {
                tmpStarNum += (int)mStarNum.three;
            }
            return tmpStarNum;
        }
    }
}

/// <summary>
/// Holds all chapters and the current chapter selection, along with sweep settings.
/// </summary>
public class EctypeModel : Singleton<EctypeModel>
{
    // 当前扫荡战斗信息
    public EctypeUnitInfo saoDangEctypeUnitInfo;
    public long saoDangshipDbId;
    public mlevel saoDangDiff = mlevel.easy;   // 扫荡难度
    public int saoDangNum;

    public List<EctypeChapterInfo> chapters = new List<EctypeChapterInfo>();

    private EctypeChapterInfo _curSelectChapter;

    public Callback<EctypeChapterInfo, EctypeChapterInfo> curSelectChapterChangeSignal;

    public EctypeModel()
    {
        // 生成数据
        var configs = GameMain.Instance.staticDataPool.chapterConfigPool.configs;

        chapters = new List<EctypeChapterInfo>();
        // Chapters follow the order of the config list.
        foreach (var v in configs)
        {
            EctypeChapterInfo tmpInfo = new EctypeChapterInfo(v.id);
            chapters.Add(tmpInfo);
        }

        // Assigning through the setter fires no callback here, because a new instance has no
        // subscriber yet. A chapter must exist for the highest attackable chapter id, or the next
        // line throws.
        curSelectChapter = chapters.Find(t => t.chapterId == com.lorlatra.battlemodule.Util.GetMaxCanAttackChapterId());
        // Stays null if the highest attackable stage id is not in that chapter.
        curSelectChapter.select_ectype = curSelectChapter.ectypes.Find(t => t.ectypeId == com.lorlatra.battlemodule.Util.GetMaxCanAttackEctypeId());
    }

    public void Init()
    {
        // Rebuilds all chapter data in a fresh instance, so subscribers to the old instance's
        // signal are not carried over.
        Singleton<EctypeModel>.Instance = new EctypeModel();
    }

    public EctypeChapterInfo curSelectChapter
    {
        get
        {
            return _curSelectChapter;
        }
        set
        {
            // The old value is kept so the callback receives both old and new. It fires even when
            // the same chapter is assigned again.
            EctypeChapterInfo tmpCurInfo = _curSelectChapter;
            _curSelectChapter = value;
            if (curSelectChapterChangeSignal != null)
            {
                curSelectChapterChangeSignal(tmpCurInfo, _curSelectChapter);
            }
        }
    }

    public EctypeChapterInfo NextChapter(int chapterId, bool isNext)
    {
        var config = GameMain.Instance.staticDataPool.chapterConfigPool;
        // Clamped to the configured chapter range, so asking for the next chapter at the maximum
        // returns the maximum chapter again.
        int nextIndex = Mathf.Clamp(chapterId + (isNext ? 1 : -1), config.MinChapterId, config.MaxChapterId);
        return chapters.Find(t => t.chapterId == nextIndex);
    }

    public void SwitchNextSelectChapter(bool isNext)
    {
        EctypeChapterInfo tmpChapter = NextChapter(curSelectChapter.chapterId, isNext);
        // Switches only to a clickable chapter. At a boundary the clamp returns the current
        // chapter, which is reassigned and fires the signal again.
        if (tmpChapter.canClick)
        {
            curSelectChapter = tmpChapter;
        }
    }

    public EctypeChapterInfo getChapter(int ectypeId)
    {
        // Searches the singleton instance's chapters with a linear scan and returns null when no
        // chapter holds the stage.
        foreach (var v1 in Singleton<EctypeModel>.Instance.chapters)
        {
            foreach (var v in v1.ectypes)
            {
                if (v.ectypeId == ectypeId)
                {
                    return v1;
                }
            }
        }
        return null;
    }
}

/// <summary>
/// Builds one box per reward position of a chapter.
/// </summary>
public class ChapterBoxInfo
{
    // 这里arr是确定下来的关系，所以不可以使用动态变更做优化
    public ChapterBoxUnitInfo[] infos = new ChapterBoxUnitInfo[3];

    public ChapterBoxInfo(EctypeChapterInfo info)
    {
        // rewardVos is a property, so its query reruns on every pass. The chapter needs at least
        // chapterMaxBoxNum rewards, and that count must not exceed the array length of 3.
        for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; ++i)
        {
            CfgEctypeChapterRewardVo tmpRewardVo = info.rewardVos[i];
            infos[i] = new ChapterBoxUnitInfo
            {
                chapterInfo = info,
                index = i,
                rewardId = tmpRewardVo.id
            };
        }
    }
}

public class ChapterBoxUnitInfo
{
    public CfgEctypeChapterRewardVo rewardVo
    {
        // Looked up by rewardId on each read.
        get { return GameMain.Instance.staticDataPool.ectypeChapterRewardDatatPool.configs.Find(t => t.id == rewardId); }
    }

    public EctypeChapterInfo chapterInfo;
    public int index;
    public int rewardId;
}
