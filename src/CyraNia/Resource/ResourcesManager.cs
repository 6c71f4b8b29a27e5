/*
 * Loads Unity assets either from asset bundles or, when UsedAssetBundle is false, through
 * Resources.Load, and returns each one wrapped in a ResourceUnit. Some kinds share one bundle per
 * MainDirectType; that bundle stays open, and its assets are cached by full asset name in a
 * dictionary for that type. Single assets are found by path in an info table, loaded from a bundle
 * named by the asset's GUID, and cached in LoadedResourceUnit. UI prefabs also load the bundles
 * they depend on, and a shared count of users per dependency lets unloading one prefab free only
 * the dependencies no other prefab still lists. Init has to run before the other loaders, because
 * it creates the per-type caches and, in bundle mode, the path tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///  resource资源管理器 
///  分2种【预加载和及时加载】
///  
///  
/// </summary>
namespace CyraNia.Resource
{
    /// <summary>
    /// Assets have two lifetimes here. The combined bundles in the fields below stay open until
    /// Clear unloads them. Units in LoadedResourceUnit and in the per-type dictionaries can be
    /// disposed of one at a time, through _unloadRes_or_Level and _unloadRes_or_Level_Icon
    /// respectively.
    /// </summary>
    public class ResourcesManager : UnitySingleton<ResourcesManager>
    {
        /// <summary>
        /// Read from GameMain.Instance once, when the instance is constructed, so GameMain must
        /// already exist by then, and later changes to its flag are not seen here. The loaders
        /// branch on this field: when it is false they end in _LocalLoad, which reads from
        /// Resources folders instead of bundles.
        /// </summary>
        public bool UsedAssetBundle = GameMain.Instance.useAssetBundle;
        #region 不释放的加载{预加载}
        /// <summary>
        /// Per-type caches, one for each shared bundle type, filled by LoadCombineAssetBundle. Keys
        /// are the full asset names that method builds from "Assets/Resources/", the caller's path
        /// and an extension such as ".png" for icon types. A caller releasing through
        /// _unloadRes_or_Level_Icon must therefore pass that same full name. Init replaces every
        /// one of these with an empty dictionary.
        /// </summary>
        private Dictionary<string, ResourceUnit> mLoadedTableResourceUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconherosQResourceUnit;
        private Dictionary<string, ResourceUnit> mLoadedModelHeroResourceUnit;
        private Dictionary<string, ResourceUnit> mLoadedNoramlLiHuiBtnUnit;
        private Dictionary<string, ResourceUnit> mLoadedBuffAndDebuff_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedSoulCry_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedHeroSkillFlow_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconEctypeLevel_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconItem_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconShipEquipItem_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconBossHead_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconEventChapterBg_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconEctypeChapter_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconEventChapterItemBg_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconHeadFrame_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconMoney_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconMotherShipQpic_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconOthers_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconShipBuff_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconShipEquipType_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconTitle_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconTowerEvent_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconVipStore_abUnit;
        private Dictionary<string, ResourceUnit> mLoadedIconCarrierRuleUI_abUnit;
        /// <summary>
        /// Shared bundles, one per MainDirectType, created on first request by
        /// LoadCombineAssetBundleAB and unloaded together with their loaded objects by
        /// ClearCombineAssetBundle during Clear. While a field tests non-null, its bundle file is
        /// not read again.
        /// </summary>
        public AssetBundle table_ab;
        public AssetBundle Iconheros_ab;
        public AssetBundle IconheroSkillFlow_ab;
        public AssetBundle IconEctypeLevel_ab;
        public AssetBundle IconItem_ab;
        public AssetBundle IconShipEquip_ab;
        public AssetBundle IconBossHead_ab;
        public AssetBundle IconEventChapterBg_ab;
        public AssetBundle IconEctypeChapter_ab;
        public AssetBundle IconEventChapterItemBg_ab;
        public AssetBundle IconHeadFrame_ab;
        public AssetBundle IconMoney_ab;
        public AssetBundle IconMotherShipQpic_ab;
        public AssetBundle IconOthers_ab;
        public AssetBundle IconShipBuff_ab;
        public AssetBundle IconShipEquipType_ab;
        public AssetBundle IconTitle_ab;
        public AssetBundle IconTowerEvent_ab;
        public AssetBundle IconVipStore_ab;
        public AssetBundle IconCarrierRuleUI_ab;
        /// <summary>
        /// These four bundles hold prefabs and audio rather than sprites. LoadCombineAssetBundle
        /// loads from them as GameObject or AudioClip.
        /// </summary>
        public AssetBundle ModelHero_ab;
        public AssetBundle LiHuiBtn_ab;
        public AssetBundle BuffAndDebuff_ab;
        public AssetBundle SoulCry_ab;
        #endregion

        #region 需要释放加载的 {及时||预加载}
        //条目
        private Dictionary<string, ResourceUnit> _LoadedResourceUnit;
        /// <summary>
        /// Shared cache for every unit that can be freed one at a time. Units from _LoadImmediate
        /// are keyed by bundle name; for single assets and UI that name is a GUID from an info
        /// table. Units from _LocalLoad are keyed by the path the caller passed. A later release
        /// must use whichever key matches how the unit was loaded. Init creates this dictionary
        /// only if it is still null, so a later Init keeps the same one.
        /// </summary>
        public Dictionary<string, ResourceUnit> LoadedResourceUnit
        {
            get
            {
                return _LoadedResourceUnit;
            }

            set
            {
                _LoadedResourceUnit = value;
            }
        }
        //用于编辑器下的每个类型的信息
        private Dictionary<ResourceCommon.SingleType, SingleAssetInfoMgr> info;
        // Number of loaded top-level UI units that list each dependency bundle name.
        private Dictionary<string, int> mNextLevelUsers = new Dictionary<string, int>();
        //ui 相关的
        private AssetInfoManager mAssetInfoManager;
        #endregion

        //释放掉对应的资源 {不包含首次加载的}
        public void Clear()
        {
            //------------{预加载的}---------------
            if (mLoadedTableResourceUnit != null)
            {
                // For each per-type cache handled here, every unit is disposed of before the
                // dictionary is emptied. The null checks let Clear run before Init has ever
                // created these dictionaries, which happens on the first Init in bundle mode
                // because Init calls Clear before building them.
                foreach (ResourceUnit mRes in mLoadedTableResourceUnit.Values)
                {
                    mRes.Dispose();
                }
                // The dictionary is emptied only after the loop, because removing entries while a
                // foreach walks Values would throw.
                mLoadedTableResourceUnit.Clear();
            }
            if (mLoadedIconherosQResourceUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconherosQResourceUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconherosQResourceUnit.Clear();
            }
            if (mLoadedModelHeroResourceUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedModelHeroResourceUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedModelHeroResourceUnit.Clear();
            }
            if (mLoadedHeroSkillFlow_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedHeroSkillFlow_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedHeroSkillFlow_abUnit.Clear();
            }

            if (mLoadedIconEctypeLevel_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconEctypeLevel_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconEctypeLevel_abUnit.Clear();
            }

            if (mLoadedIconItem_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconItem_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconItem_abUnit.Clear();
            }

            if (mLoadedIconShipEquipItem_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconShipEquipItem_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconShipEquipItem_abUnit.Clear();
            }

            if (mLoadedIconBossHead_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconBossHead_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconBossHead_abUnit.Clear();
            }

            if (mLoadedIconEventChapterBg_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconEventChapterBg_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconEventChapterBg_abUnit.Clear();
            }

            if (mLoadedIconEctypeChapter_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconEctypeChapter_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconEctypeChapter_abUnit.Clear();
            }

            if (mLoadedIconEventChapterItemBg_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconEventChapterItemBg_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconEventChapterItemBg_abUnit.Clear();
            }

            if (mLoadedIconHeadFrame_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconHeadFrame_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconHeadFrame_abUnit.Clear();
            }

            if (mLoadedIconMoney_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconMoney_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconMoney_abUnit.Clear();
            }

            if (mLoadedIconMotherShipQpic_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconMotherShipQpic_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconMotherShipQpic_abUnit.Clear();
            }

            if (mLoadedIconOthers_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconOthers_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconOthers_abUnit.Clear();
            }

            if (mLoadedIconShipBuff_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconShipBuff_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconShipBuff_abUnit.Clear();
            }

            if (mLoadedIconShipEquipType_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconShipEquipType_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconShipEquipType_abUnit.Clear();
            }

            if (mLoadedIconTitle_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconTitle_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconTitle_abUnit.Clear();
            }

            if (mLoadedIconTowerEvent_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconTowerEvent_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconTowerEvent_abUnit.Clear();
            }

            if (mLoadedIconVipStore_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconVipStore_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconVipStore_abUnit.Clear();
            }

            if (mLoadedIconCarrierRuleUI_abUnit != null)
            {
                foreach (ResourceUnit mRes in mLoadedIconCarrierRuleUI_abUnit.Values)
                {
                    mRes.Dispose();
                }
                mLoadedIconCarrierRuleUI_abUnit.Clear();
            }



            // LoadedResourceUnit mixes bundle-backed units, Resources.Load units and the
            // dependency units listed by UI prefabs. Every value in it is disposed of here, in one
            // pass.
            if (LoadedResourceUnit != null)
            {
                foreach (ResourceUnit mRes in LoadedResourceUnit.Values)
                {
                    mRes.Dispose();
                }
                LoadedResourceUnit.Clear();
                // The user counts are reset together with the units they count. A leftover count
                // would be added to by the next load of a prefab, so after its last user was
                // unloaded the count would still be above 1 and the dependency unit would stay
                // loaded.
                mNextLevelUsers.Clear();
            }

            //--------预加载的{释放AssetBundle}------------

            ClearCombineAssetBundle(table_ab);
            // These calls run after the units are disposed of, because Unload(true) also destroys
            // every object already loaded from the bundle. Each of the bundle fields above is
            // passed here, so after Clear no shared bundle remains loaded.
            ClearCombineAssetBundle(Iconheros_ab);
            ClearCombineAssetBundle(ModelHero_ab);
            ClearCombineAssetBundle(LiHuiBtn_ab);
            ClearCombineAssetBundle(BuffAndDebuff_ab);
            ClearCombineAssetBundle(SoulCry_ab);
            ClearCombineAssetBundle(IconEctypeLevel_ab);
            ClearCombineAssetBundle(IconItem_ab);
            ClearCombineAssetBundle(IconheroSkillFlow_ab);
            ClearCombineAssetBundle(IconShipEquip_ab);
            ClearCombineAssetBundle(IconBossHead_ab);
            ClearCombineAssetBundle(IconEventChapterBg_ab);
            ClearCombineAssetBundle(IconEctypeChapter_ab);
            ClearCombineAssetBundle(IconEventChapterItemBg_ab);
            ClearCombineAssetBundle(IconHeadFrame_ab);
            ClearCombineAssetBundle(IconMoney_ab);
            ClearCombineAssetBundle(IconMotherShipQpic_ab);
            ClearCombineAssetBundle(IconOthers_ab);
            ClearCombineAssetBundle(IconShipBuff_ab);
            ClearCombineAssetBundle(IconShipEquipType_ab);
            ClearCombineAssetBundle(IconTitle_ab);
            ClearCombineAssetBundle(IconTowerEvent_ab);
            ClearCombineAssetBundle(IconVipStore_ab);
            ClearCombineAssetBundle(IconCarrierRuleUI_ab);
        }

        //---------------------初始化 预加载为首次加载 [所有资源]
        //预加载跟着该变释放和加载
        public void Init()
        {
            // In bundle mode, the old caches and bundles are released first. Then the path tables
            // that loadLihui, loadFx, loadIcon, loadMusic and loadImmediate read are rebuilt, and
            // ArchiveManager, which loadImmediate uses, is initialised. In local mode nothing is
            // released here; the dictionaries below are simply replaced.
            if (UsedAssetBundle)
            {
                Clear();
                InitSingleType();
                Singleton<ArchiveManager>.Instance.Init();
            }
            // Every per-type cache is replaced on each call, in both modes. Units cached before
            // Init are no longer found in them and are loaded again on the next request.
            mLoadedTableResourceUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconherosQResourceUnit = new Dictionary<string, ResourceUnit>();
            mLoadedModelHeroResourceUnit = new Dictionary<string, ResourceUnit>();

            // An existing table is kept. In bundle mode Clear has just emptied it; in local mode
            // its Resources.Load units survive a second Init and remain cached.
            if (LoadedResourceUnit == null)
            {
                LoadedResourceUnit = new Dictionary<string, ResourceUnit>();
            }

            mLoadedNoramlLiHuiBtnUnit = new Dictionary<string, ResourceUnit>();
            mLoadedBuffAndDebuff_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedSoulCry_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedHeroSkillFlow_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconEctypeLevel_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconItem_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconShipEquipItem_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconEventChapterBg_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconBossHead_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconEctypeChapter_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconEventChapterItemBg_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconHeadFrame_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconMoney_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconMotherShipQpic_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconOthers_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconShipBuff_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconShipEquipType_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconTitle_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconTowerEvent_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconVipStore_abUnit = new Dictionary<string, ResourceUnit>();
            mLoadedIconCarrierRuleUI_abUnit = new Dictionary<string, ResourceUnit>();
        }
        /// <summary>
        /// Builds a fresh table of path-to-GUID info, with one SingleAssetInfoMgr for each of five
        /// SingleType values, and has each read its own data. loadImmediate uses Resource and
        /// loadLihui uses lihui. loadIcon uses icon. loadFx, LoadAnimatorController and
        /// LoadSpriteFromFx use fx, and loadMusic uses music. A new dictionary is made on every
        /// call, so repeat calls never hit the duplicate-key exception of Dictionary.Add.
        /// </summary>
        public void InitSingleType()
        {
            JNDebugger.Debugger.Log(" .....................................  InitSingleType ");
            info = new Dictionary<ResourceCommon.SingleType, SingleAssetInfoMgr>();
            info.Add(ResourceCommon.SingleType.Resource, new SingleAssetInfoMgr());
            info[ResourceCommon.SingleType.Resource].LoadAssetInfo(ResourceCommon.SingleType.Resource);

            info.Add(ResourceCommon.SingleType.lihui, new SingleAssetInfoMgr());
            info[ResourceCommon.SingleType.lihui].LoadAssetInfo(ResourceCommon.SingleType.lihui);

            info.Add(ResourceCommon.SingleType.icon, new SingleAssetInfoMgr());
            info[ResourceCommon.SingleType.icon].LoadAssetInfo(ResourceCommon.SingleType.icon);

            info.Add(ResourceCommon.SingleType.fx, new SingleAssetInfoMgr());
            info[ResourceCommon.SingleType.fx].LoadAssetInfo(ResourceCommon.SingleType.fx);

            info.Add(ResourceCommon.SingleType.music, new SingleAssetInfoMgr());
            info[ResourceCommon.SingleType.music].LoadAssetInfo(ResourceCommon.SingleType.music);
        }

        //----------------------------------加载立绘
        public ResourceUnit loadLihui(string loadPath, string soulId)
        {
            // The load path and soul id form the Resources-relative path. In bundle mode, the
            // lookup key adds the "Assets/Resources/" prefix and the ".prefab" suffix to that
            // path, and the result must match an entry in the lihui table. The bundle is named by
            // that entry's GUID, and the prefab inside it is requested by the soul id alone, as a
            // GameObject.
            string localPath = GameTools.GetArrStringToString(loadPath, "/", soulId);

            if (UsedAssetBundle)
            {
                string source = GameTools.GetArrStringToString("Assets/Resources/", localPath, ".prefab");

                SingleAsset sAsset = info[ResourceCommon.SingleType.lihui].GetAssetInfo(source);
                string guild = sAsset.mAssetGUID;

                // A repeat call for the same soul finds the cached unit by GUID and adds one more
                // reference to it instead of reading the bundle again.
                return _LoadImmediate(guild, soulId, ResourceType.GameObject);
            }
            else
            {
                // Local mode uses the untyped Resources.Load on the joined path, which carries no
                // prefix or extension, and caches the unit under that path.
                return _LocalLoad(localPath, ResourceType.ASSET);
            }
        }
        //----------------------------------加载特效 
        public ResourceUnit loadFx(string loadPath, string fxName)
        { //eg.path : FX  ,fxName = GL_quan

            string localPath = GameTools.GetArrStringToString(loadPath, "/", fxName);

            if (UsedAssetBundle)
            {
                // The comparison is exact and case-sensitive. Only "FXV2/buff" and "FXV2/DeBuff"
                // go to the shared BuffAndDeBuffFX bundle; any other spelling, such as
                // "FXV2/Buff", goes through the fx table as a single asset.
                if ("FXV2/buff" == loadPath || "FXV2/DeBuff" == loadPath)
                {
                    // The unit comes from mLoadedBuffAndDebuff_abUnit, keyed by
                    // "Assets/Resources/" plus this path plus ".prefab". A cache hit adds no
                    // reference, unlike the _LoadImmediate path below.
                    return LoadCombineAssetBundle(localPath, ResourceCommon.MainDirectType.BuffAndDeBuffFX);
                }

                string source = GameTools.GetArrStringToString("Assets/Resources/", localPath, ".prefab");

                SingleAsset sAsset = info[ResourceCommon.SingleType.fx].GetAssetInfo(source);

                // Other effects are looked up in the fx table and loaded as GameObject from a
                // bundle named by their own GUID, so each such effect has its own bundle and its
                // own entry in LoadedResourceUnit.
                return _LoadImmediate(sAsset.mAssetGUID, fxName, ResourceType.GameObject);
            }
            else
            {
                return _LocalLoad(localPath, ResourceType.ASSET);
            }
        }

        //卸载资源 [文件夹]{单个的模式时使用}
        public bool ReleaseAssetBundle(string loadAssetBundleName)
        {
            // Only keys present in LoadedResourceUnit are handled, so the name must be the bundle
            // name or path the unit was stored under; any other name gives false without touching
            // a unit. Otherwise the unit decides through IsReleaseReferenceAssetBundleName and its
            // answer is returned as is. The unit is not removed from the table here either way.
            if (!LoadedResourceUnit.ContainsKey(loadAssetBundleName))
            {
                return false;
            }
            ResourceUnit resourceUnit = LoadedResourceUnit[loadAssetBundleName];
            return resourceUnit.IsReleaseReferenceAssetBundleName();
        }
        //卸载资源 [文件夹]  [UI传入的资源]
        public bool ReleaseAssetBundleIcon(ResourceUnit resUnit)
        {
            // Works on the unit the caller holds rather than on a table lookup, so it also accepts
            // units from the per-type caches. Nothing is removed from any dictionary here.
            return resUnit.IsReleaseReferenceAssetBundleIcon();
        }
        //----------------------------------加载 UI prefab 
        public ResourceUnit LoadUIPrefab(string loadPathAndName)
        {
            // In bundle mode, the prefab goes through loadRelyImmediate so that its dependency
            // bundles are loaded and counted as well. That call itself switches to _LocalLoad when
            // useUILocal is set. The argument is the Resources-relative path without extension,
            // the same form _LocalLoad expects.
            if (UsedAssetBundle)
            {
                ResourceUnit resourceUnit = loadRelyImmediate(loadPathAndName, ResourceType.ASSET, ".prefab");

                return resourceUnit;
            }
            else
            {
                return _LocalLoad(loadPathAndName, ResourceType.ASSET);
            }
        }
        //释放ui 单个文件
        public void ReleaseUIPrefab(string loadPathAndName)
        {
            // The unit is looked up by the path string itself, which is the key _LocalLoad uses.
            // Units from loadRelyImmediate are stored under their GUID instead. A missing key is
            // ignored, and a found unit stays in LoadedResourceUnit after Release_Reference.
            if (!LoadedResourceUnit.ContainsKey(loadPathAndName))
            {
                return;
            }

            ResourceUnit resourceUnit = LoadedResourceUnit[loadPathAndName];
            resourceUnit.Release_Reference();
        }

        /// <summary>
        /// Follows the same flow as loadLihui, but against the music table, with an ".mp3" lookup
        /// key and an AudioClip load. In bundle mode, only entries recorded with that extension can
        /// be found. Local mode uses the untyped Resources.Load on the path without extension.
        /// </summary>
        public ResourceUnit loadMusic(string loadPath, string musicName)
        {
            //eg.path: music/XX ,musicName 曲目名称
            string localPath = GameTools.GetArrStringToString(loadPath, "/", musicName);

            if (UsedAssetBundle)
            {
                string source = GameTools.GetArrStringToString("Assets/Resources/", localPath, ".mp3");

                SingleAsset sAsset = info[ResourceCommon.SingleType.music].GetAssetInfo(source);
                string guild = sAsset.mAssetGUID;

                return _LoadImmediate(guild, musicName, ResourceType.AudioClip);
            }
            else
            {
                return _LocalLoad(localPath, ResourceType.ASSET);
            }


        }


        #region combine  预加载资源

        /// <summary>
        /// Unload(true) unloads the bundle and destroys every object loaded from it, so units still
        /// holding those objects are left with destroyed references afterwards. A null bundle is
        /// skipped.
        /// </summary>
        private void ClearCombineAssetBundle(AssetBundle ab)
        {
            if (ab != null)
            {
                ab.Unload(true);
            }
            ab = null;
        }
        /// <summary>
        /// Creates the shared bundle for one type the first time it is requested, reading the
        /// bundle file whose name is the enum value's name. A type with no case here, such as
        /// noDirectType, loads nothing. This runs on every LoadCombineAssetBundle call, so the null
        /// checks are what stop a bundle from being built twice.
        /// </summary>
        private void LoadCombineAssetBundleAB(ResourceCommon.MainDirectType type)
        {

            switch (type)
            {
                case ResourceCommon.MainDirectType.data:
                    if (table_ab == null)
                    {
                        byte[] tableABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.data.ToString());
                        // CreateFromMemoryImmediate builds the bundle synchronously, so the first
                        // request for a type blocks until the whole shared bundle has been read
                        // and created.
                        table_ab = AssetBundle.CreateFromMemoryImmediate(tableABdata);
                    }
                    break;
                case ResourceCommon.MainDirectType.IconherosQPic:
                    if (Iconheros_ab == null)
                    {
                        byte[] IconherosABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconherosQPic.ToString());
                        Iconheros_ab = AssetBundle.CreateFromMemoryImmediate(IconherosABdata);
                    }
                    break;
                case ResourceCommon.MainDirectType.IconHeroSkillFlowLihui:
                    if (IconheroSkillFlow_ab == null)
                    {
                        byte[] IconheroSkillFlowABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconHeroSkillFlowLihui.ToString());
                        IconheroSkillFlow_ab = AssetBundle.CreateFromMemoryImmediate(IconheroSkillFlowABdata);
                    }
                    break;
                case ResourceCommon.MainDirectType.IconEctypeLevel:
                    if (IconEctypeLevel_ab == null)
                    {
                        byte[] IconEctypeLevelABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconEctypeLevel.ToString());

                        IconEctypeLevel_ab = AssetBundle.CreateFromMemoryImmediate(IconEctypeLevelABdata);
                    }
                    break;
                case ResourceCommon.MainDirectType.IconItem:
                    if (IconItem_ab == null)
                    {
                        byte[] IconItemABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconItem.ToString());
                        IconItem_ab = AssetBundle.CreateFromMemoryImmediate(IconItemABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconShipEquipItem:
                    if (IconShipEquip_ab == null)
                    {
                        byte[] IconShipEquipABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconShipEquipItem.ToString());
                        IconShipEquip_ab = AssetBundle.CreateFromMemoryImmediate(IconShipEquipABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconBossHead:
                    if (IconBossHead_ab == null)
                    {
                        byte[] IconBossHeadABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconBossHead.ToString());
                        IconBossHead_ab = AssetBundle.CreateFromMemoryImmediate(IconBossHeadABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconEventChapterBg:
                    if (IconEventChapterBg_ab == null)
                    {
                        byte[] IconEventChapterBgABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconEventChapterBg.ToString());
                        IconEventChapterBg_ab = AssetBundle.CreateFromMemoryImmediate(IconEventChapterBgABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconEctypeChapter:
                    if (IconEctypeChapter_ab == null)
                    {
                        byte[] IconEctypeChapterABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconEctypeChapter.ToString());
                        IconEctypeChapter_ab = AssetBundle.CreateFromMemoryImmediate(IconEctypeChapterABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconEventChapterItemBg:
                    if (IconEventChapterItemBg_ab == null)
                    {
                        byte[] IconEventChapterItemBgABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconEventChapterItemBg.ToString());
                        IconEventChapterItemBg_ab = AssetBundle.CreateFromMemoryImmediate(IconEventChapterItemBgABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconHeadFrame:
                    if (IconHeadFrame_ab == null)
                    {
                        byte[] IconHeadFrameABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconHeadFrame.ToString());
                        IconHeadFrame_ab = AssetBundle.CreateFromMemoryImmediate(IconHeadFrameABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconMoney:
                    if (IconMoney_ab == null)
                    {
                        byte[] IconMoneyABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconMoney.ToString());
                        IconMoney_ab = AssetBundle.CreateFromMemoryImmediate(IconMoneyABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconMotherShipQpic:
                    if (IconMotherShipQpic_ab == null)
                    {
                        byte[] IconMotherShipQpicABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconMotherShipQpic.ToString());
                        IconMotherShipQpic_ab = AssetBundle.CreateFromMemoryImmediate(IconMotherShipQpicABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconOthers:
                    if (IconOthers_ab == null)
                    {
                        byte[] IconOthersABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconOthers.ToString());
                        IconOthers_ab = AssetBundle.CreateFromMemoryImmediate(IconOthersABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconShipBuff:
                    if (IconShipBuff_ab == null)
                    {
                        byte[] IconShipBuffABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconShipBuff.ToString());
                        IconShipBuff_ab = AssetBundle.CreateFromMemoryImmediate(IconShipBuffABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconShipEquipType:
                    if (IconShipEquipType_ab == null)
                    {
                        byte[] IconShipEquipTypeABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconShipEquipType.ToString());
                        IconShipEquipType_ab = AssetBundle.CreateFromMemoryImmediate(IconShipEquipTypeABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconTitle:
                    if (IconTitle_ab == null)
                    {
                        byte[] IconTitleABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconTitle.ToString());
                        IconTitle_ab = AssetBundle.CreateFromMemoryImmediate(IconTitleABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconTowerEvent:
                    if (IconTowerEvent_ab == null)
                    {
                        byte[] IconTowerEventABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconTowerEvent.ToString());
                        IconTowerEvent_ab = AssetBundle.CreateFromMemoryImmediate(IconTowerEventABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconVipStore:
                    if (IconVipStore_ab == null)
                    {
                        byte[] IconVipStoreABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconVipStore.ToString());
                        IconVipStore_ab = AssetBundle.CreateFromMemoryImmediate(IconVipStoreABdata);

                    }
                    break;
                case ResourceCommon.MainDirectType.IconCarrierRuleUI:
                    if (IconCarrierRuleUI_ab == null)
                    {
                        byte[] IconCarrierRuleUIABdata = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.IconCarrierRuleUI.ToString());
                        IconCarrierRuleUI_ab = AssetBundle.CreateFromMemoryImmediate(IconCarrierRuleUIABdata);
                    }
                    break;
                case ResourceCommon.MainDirectType.ModelHero:
                    if (ModelHero_ab == null)
                    {
                        byte[] ModelHeroAB = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.ModelHero.ToString());
                        ModelHero_ab = AssetBundle.CreateFromMemoryImmediate(ModelHeroAB);
                    }
                    break;
                case ResourceCommon.MainDirectType.NoramlLiHuiBtn:
                    if (LiHuiBtn_ab == null)
                    {
                        byte[] LiHuiBtnAB = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.NoramlLiHuiBtn.ToString());
                        LiHuiBtn_ab = AssetBundle.CreateFromMemoryImmediate(LiHuiBtnAB);
                    }
                    break;
                case ResourceCommon.MainDirectType.BuffAndDeBuffFX:
                    if (BuffAndDebuff_ab == null)
                    {
                        byte[] BuffAndDebuffAB = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.BuffAndDeBuffFX.ToString());
                        BuffAndDebuff_ab = AssetBundle.CreateFromMemoryImmediate(BuffAndDebuffAB);
                    }
                    break;
                case ResourceCommon.MainDirectType.Soulcry:
                    if (SoulCry_ab == null)
                    {
                        byte[] SoulCryAB = ResourceCommon.getAssetBundleFileBytesV2(ResourceCommon.MainDirectType.Soulcry.ToString());
                        SoulCry_ab = AssetBundle.CreateFromMemoryImmediate(SoulCryAB);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns one cached unit per asset name from the shared bundle of the given type. In
        /// bundle mode, the switch picks the key suffix, the cache, the bundle and the unit type:
        /// ".txt" for data, ".png" sprites for the icon types, ".prefab" GameObjects for ModelHero,
        /// NoramlLiHuiBtn and BuffAndDeBuffFX, and an ".mp3" AudioClip for Soulcry. In local mode
        /// the path goes to _LocalLoad unchanged, so the unit lands in LoadedResourceUnit and not
        /// in these caches.
        /// </summary>
        public ResourceUnit LoadCombineAssetBundle(string filePathName, ResourceCommon.MainDirectType type)
        {
            if (UsedAssetBundle)
            {
                string assetName = null;
                Dictionary<string, ResourceUnit> _dic = null;
                AssetBundle _ab = null;
                ResourceType _resType = ResourceType.ASSET;
                ResourceCommon.MainDirectType _type = type;
                // The bundle is ensured before the switch reads its field, so _ab below already
                // holds a newly created bundle on the first request for a type.
                LoadCombineAssetBundleAB(type);
                switch (type)
                {
                    case ResourceCommon.MainDirectType.data:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".txt");
                        _dic = mLoadedTableResourceUnit;
                        _ab = table_ab;
                        _resType = ResourceType.ASSET;
                        break;
                    case ResourceCommon.MainDirectType.IconherosQPic:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconherosQResourceUnit;
                        _ab = Iconheros_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconHeroSkillFlowLihui:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedHeroSkillFlow_abUnit;
                        _ab = IconheroSkillFlow_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconEctypeLevel:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconEctypeLevel_abUnit;
                        _ab = IconEctypeLevel_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconItem:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconItem_abUnit;
                        _ab = IconItem_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconShipEquipItem:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconShipEquipItem_abUnit;
                        _ab = IconShipEquip_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconBossHead:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconBossHead_abUnit;
                        _ab = IconBossHead_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconEventChapterBg:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconEventChapterBg_abUnit;
                        _ab = IconEventChapterBg_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconEctypeChapter:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconEctypeChapter_abUnit;
                        _ab = IconEctypeChapter_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconEventChapterItemBg:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconEventChapterItemBg_abUnit;
                        _ab = IconEventChapterItemBg_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconHeadFrame:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconHeadFrame_abUnit;
                        _ab = IconHeadFrame_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconMoney:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconMoney_abUnit;
                        _ab = IconMoney_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconMotherShipQpic:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconMotherShipQpic_abUnit;
                        _ab = IconMotherShipQpic_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconOthers:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconOthers_abUnit;
                        _ab = IconOthers_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconShipBuff:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconShipBuff_abUnit;
                        _ab = IconShipBuff_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconShipEquipType:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconShipEquipType_abUnit;
                        _ab = IconShipEquipType_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconTitle:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconTitle_abUnit;
                        _ab = IconTitle_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconTowerEvent:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconTowerEvent_abUnit;
                        _ab = IconTowerEvent_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconVipStore:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconVipStore_abUnit;
                        _ab = IconVipStore_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.IconCarrierRuleUI:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".png");
                        _dic = mLoadedIconCarrierRuleUI_abUnit;
                        _ab = IconCarrierRuleUI_ab;
                        _resType = ResourceType.Sprite;
                        break;
                    case ResourceCommon.MainDirectType.ModelHero:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".prefab");
                        _dic = mLoadedModelHeroResourceUnit;
                        _ab = ModelHero_ab;
                        _resType = ResourceType.GameObject;
                        break;
                    case ResourceCommon.MainDirectType.NoramlLiHuiBtn:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".prefab");
                        _dic = mLoadedNoramlLiHuiBtnUnit;
                        _ab = LiHuiBtn_ab;
                        _resType = ResourceType.GameObject;
                        break;
                    case ResourceCommon.MainDirectType.BuffAndDeBuffFX:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".prefab");
                        _dic = mLoadedBuffAndDebuff_abUnit;
                        _ab = BuffAndDebuff_ab;
                        _resType = ResourceType.GameObject;
                        break;
                    case ResourceCommon.MainDirectType.Soulcry:
                        assetName = GameTools.GetArrStringToString("Assets/Resources/", filePathName, ".mp3");
                        _dic = mLoadedSoulCry_abUnit;
                        _ab = SoulCry_ab;
                        _resType = ResourceType.AudioClip;
                        break;
                }
                // On a miss, the asset is loaded from the shared bundle and cached with one
                // reference. On a hit, the cached unit is returned without adding a reference,
                // unlike _LoadImmediate, which adds one on every call.
                if (!_dic.ContainsKey(assetName))
                {
                    if (!_ab)
                    {
                        JNDebugger.Debugger.LogError("create assetbundle " + type + "in _LoadImmediate failed");
                    }

                    var obj = _ab.Load(assetName);
                    if (!obj)
                    {
                        // A missing asset is only logged. The unit is still created and cached
                        // with a null object, so later calls with the same name return that unit
                        // without trying again.
                        JNDebugger.Debugger.LogError(" load assetbundle " + assetName + "in _LoadImmediate failed one bundle");
                    }

                    // The unit gets an empty bundle name and no bundle. The shared bundle
                    // therefore stays in this manager's field, and in this class it is unloaded
                    // only by ClearCombineAssetBundle. The type is passed along so the unit
                    // records which MainDirectType it came from.
                    ResourceUnit resourceUnit = new ResourceUnit(string.Empty, null, obj, assetName, _resType, _type);
                    resourceUnit.Add_Reference();
                    _dic.Add(assetName, resourceUnit);
                    return resourceUnit;
                }

                return _dic[assetName];
            }
            else
            {
                ResourceType _resType = ResourceType.ASSET;
                ResourceCommon.MainDirectType _type = type;
                // Local mode only needs the load type. The listed icon types become Sprite; data,
                // the prefab and audio types, and any type not listed keep ASSET.
                switch (type)
                {
                    case ResourceCommon.MainDirectType.data:
                    case ResourceCommon.MainDirectType.ModelHero:
                    case ResourceCommon.MainDirectType.NoramlLiHuiBtn:
                    case ResourceCommon.MainDirectType.BuffAndDeBuffFX:
                    case ResourceCommon.MainDirectType.Soulcry:
                        break;
                    case ResourceCommon.MainDirectType.IconherosQPic:
                    case ResourceCommon.MainDirectType.IconHeroSkillFlowLihui:
                    case ResourceCommon.MainDirectType.IconEctypeLevel:
                    case ResourceCommon.MainDirectType.IconItem:
                    case ResourceCommon.MainDirectType.IconShipEquipItem:
                    case ResourceCommon.MainDirectType.IconBossHead:
                    case ResourceCommon.MainDirectType.IconEctypeChapter:
                    case ResourceCommon.MainDirectType.IconEventChapterItemBg:
                    case ResourceCommon.MainDirectType.IconHeadFrame:
                    case ResourceCommon.MainDirectType.IconMoney:
                    case ResourceCommon.MainDirectType.IconMotherShipQpic:
                    case ResourceCommon.MainDirectType.IconOthers:
                    case ResourceCommon.MainDirectType.IconShipBuff:
                    case ResourceCommon.MainDirectType.IconShipEquipType:
                    case ResourceCommon.MainDirectType.IconTitle:
                    case ResourceCommon.MainDirectType.IconTowerEvent:
                    case ResourceCommon.MainDirectType.IconVipStore:
                    case ResourceCommon.MainDirectType.IconCarrierRuleUI:
                        _resType = ResourceType.Sprite;
                        break;
                }
                // Resources.Load takes a path relative to a Resources folder without extension,
                // which is why filePathName is passed here without the prefix and suffix that
                // bundle mode adds.
                return _LocalLoad(filePathName, _resType);
            }
        }

        #endregion

        #region  不合在一起的预加载

        //-----------------------------------------不合在一起的预加载
        public ResourceUnit loadIcon(string prePath, string assetName)
        {
            ///Icon
            string localPath = GameTools.GetArrStringToString(prePath, "/", assetName);

            // Icons outside the shared bundles are loaded with one bundle per icon. The ".png" key
            // is looked up in the icon table, and the sprite is requested by asset name from the
            // bundle named by its GUID. Local mode asks Resources.Load for a Sprite, since an
            // untyped load of an image can return its texture instead.
            if (UsedAssetBundle)
            {
                string source = GameTools.GetArrStringToString("Assets/Resources/", localPath, ".png");

                SingleAsset sAsset = info[ResourceCommon.SingleType.icon].GetAssetInfo(source);
                string guild = sAsset.mAssetGUID;

                return _LoadImmediate(guild, assetName, ResourceType.Sprite);
            }
            else
            {
                return _LocalLoad(localPath, ResourceType.Sprite);

            }
        }

        /// <summary>
        /// Animator controllers are looked up in the fx table with a ".controller" key, so they
        /// have to be listed there alongside the effects. They load untyped as ASSET in both modes.
        /// The local branch builds the same prefix-free path inline.
        /// </summary>
        public ResourceUnit LoadAnimatorController(string prePath, string assetName)
        {
            if (UsedAssetBundle)
            {
                string localPath = GameTools.GetArrStringToString(prePath, "/", assetName);
                string source = GameTools.GetArrStringToString("Assets/Resources/", localPath, ".controller");

                SingleAsset sAsset = info[ResourceCommon.SingleType.fx].GetAssetInfo(source);
                string guild = sAsset.mAssetGUID;

                return _LoadImmediate(guild, assetName, ResourceType.ASSET);
            }
            else
            {
                return _LocalLoad(GameTools.GetArrStringToString(prePath, "/", assetName), ResourceType.ASSET);
            }
        }

        /// <summary>
        /// Sprites stored among the effects are found in the fx table with a ".png" key and loaded
        /// as Sprite in both modes, whereas loadFx loads GameObject prefabs from the same table.
        /// </summary>
        public ResourceUnit LoadSpriteFromFx(string prePath, string assetName)
        {

            string localPath = GameTools.GetArrStringToString(prePath, "/", assetName);

            if (UsedAssetBundle)
            {
                string source = GameTools.GetArrStringToString("Assets/Resources/", localPath, ".png");

                SingleAsset sAsset = info[ResourceCommon.SingleType.fx].GetAssetInfo(source);
                string guild = sAsset.mAssetGUID;
                return _LoadImmediate(guild, assetName, ResourceType.Sprite);
            }
            else
            {
                return _LocalLoad(localPath, ResourceType.Sprite);
            }

        }
        #endregion

        #region 及时加载  及时加载目前只有UI用到。因为在退出游戏过程中UI要销毁自己，有可能使用到里面包含的资源。



        /// <summary>
        /// UI
        /// </summary>
        /// <param name="filePathName">文件路径和名字</param>
        /// <param name="resourceType">资源类型</param>
        /// <returns></returns>
        public ResourceUnit LoadUILocal(string filePathName, ResourceType resourceType = ResourceType.ASSET, string suffix = ".prefab")
        {
            // useUILocal takes priority over the requested type and suffix: the asset is read with
            // an untyped Resources.Load, so a Sprite request returns whatever that untyped load
            // yields. Otherwise the request goes to loadRelyImmediate with the type and suffix
            // unchanged.
            if (GameMain.Instance.useUILocal)
            {

                return _LocalLoad(filePathName, ResourceType.ASSET);
            }
            else
            {
                return loadRelyImmediate(filePathName, resourceType, suffix);
            }
        }

        //----------------------------ui 具有依赖关系
        public ResourceUnit loadRelyImmediate(string filePathName, ResourceType resourceType = ResourceType.ASSET, string suffix = ".prefab")
        {
            // Only prefab requests are redirected by useUILocal. A request with another suffix
            // still goes to bundles when UsedAssetBundle is set.
            if (".prefab".Equals(suffix) && GameMain.Instance.useUILocal)
                return _LocalLoad(filePathName, ResourceType.ASSET);
            if (UsedAssetBundle)
            {
                //获取存储在本地路径下的情况
                string localPath = GameTools.GetArrStringToString("Assets/Resources/", filePathName, suffix);

                //存储在AssetBundle的情况
                if (mAssetInfoManager == null)
                {
                    // The UI info table is built on the first UI load and then kept for the life
                    // of the manager. Neither Clear nor Init resets it.
                    mAssetInfoManager = new AssetInfoManager();
                    mAssetInfoManager.LoadAssetInfo();
                }
                // The key is the full project path, with prefix and suffix. Its info gives the
                // GUID that names the prefab's bundle and the GUIDs of the bundles it depends on.
                AssetInfo assetInfo = mAssetInfoManager.GetAssetInfo(localPath);
                if (assetInfo == null)
                {
                    JNDebugger.Debugger.LogError("AssetInfo文件中查找：" + localPath + "出现问题 请确认");
                }
                // This table is also created here, so a UI load still works if Init never ran; the
                // per-type caches are not created here.
                if (LoadedResourceUnit == null)
                {
                    LoadedResourceUnit = new Dictionary<string, ResourceUnit>();
                }

                // A repeat load of a prefab already in the table adds one reference to each
                // dependency and one to the prefab's own unit through _LoadImmediate. It does not
                // list the dependencies again or raise their user counts, so a prefab counts once
                // per dependency however often it is loaded.
                if (LoadedResourceUnit.ContainsKey(assetInfo.mAssetGUID))
                {
                    for (int i = 0; i < assetInfo.mDependencys.Count; i++)
                    {
                        AssetInfo otherAssetInfo = mAssetInfoManager.GetAssetInfoByGUID(assetInfo.mDependencys[i]);
                        _LoadImmediate(otherAssetInfo.mAssetGUID, otherAssetInfo.mName, resourceType);
                    }
                    _LoadImmediate(assetInfo.mAssetGUID, localPath, resourceType);
                    return LoadedResourceUnit[assetInfo.mAssetGUID];
                }
                else
                {
                    // This is a first load. The bundle names of the dependencies are collected as
                    // they load, and are then attached to the top-level unit as its next-level
                    // assets. Releasing that unit through _unloadRes_or_Level later disposes of
                    // those dependency units that no other loaded UI unit still lists.
                    List<string> _lincks = new List<string>();

                    for (int i = 0; i < assetInfo.mDependencys.Count; i++)
                    {
                        // Each dependency bundle is loaded before the prefab's own bundle, because
                        // Unity resolves a bundle's references to other bundles only against
                        // bundles that are already loaded.
                        AssetInfo otherAssetInfo = mAssetInfoManager.GetAssetInfoByGUID(assetInfo.mDependencys[i]);
                        ResourceUnit rRes = _LoadImmediate(otherAssetInfo.mAssetGUID, otherAssetInfo.mName, resourceType);
                        // The name stored is the one the dependency unit reports. It is later
                        // matched against LoadedResourceUnit keys and mNextLevelUsers when the
                        // prefab is unloaded.
                        _lincks.Add(rRes.AssetBundleName);
                        int users;
                        mNextLevelUsers.TryGetValue(rRes.AssetBundleName, out users);
                        // TryGetValue leaves users at 0 for a new name, so the first prefab sets
                        // the count to 1. If prefabs A and B both depend on bundle D, the count
                        // reaches 2. Unloading A lowers it to 1 and keeps D; unloading B then
                        // removes the count and disposes of D. A dependency listed twice by one
                        // prefab is counted twice.
                        mNextLevelUsers[rRes.AssetBundleName] = users + 1;
                    }

                    // Inside its own bundle, the prefab is requested by the full path with prefix
                    // and suffix, while each dependency is requested by the name in its info
                    // entry.
                    ResourceUnit resourceUnit = _LoadImmediate(assetInfo.mAssetGUID, localPath, resourceType);

                    // The list is attached only on the first load, so each prefab unit lists its
                    // dependencies once, and _unloadRes_or_Level walks that list.
                    resourceUnit.NextLevelAssetsAddRange(_lincks);
                    return resourceUnit;
                }
            }
            else
            {
                // Local mode loads the prefab untyped by the caller's path, ignoring both
                // resourceType and suffix.
                return _LocalLoad(filePathName, ResourceType.ASSET);
            }
        }



        /// <summary>
        /// Loads one asset listed in the Resource table. ArchiveManager maps the prefixed path to
        /// the lookup key, and the asset name inside the bundle is the text after the last slash.
        /// For "UI/Common/Icon" the name is "Icon"; with no slash, LastIndexOf returns -1 and
        /// Substring(0) keeps the whole path. Local mode ignores resourceType and loads untyped.
        /// </summary>
        public ResourceUnit loadImmediate(string filePathName, ResourceType resourceType = ResourceType.ASSET)
        {
            if (UsedAssetBundle)
            {
                //获取存储在服务器的情况

                string signlePath = GameTools.GetArrStringToString("Assets/Resources/", filePathName);
                string localPath = Singleton<ArchiveManager>.Instance.getPath("Resources", signlePath);
                //存储在AssetBundle的情况
                SingleAsset sAsset = info[ResourceCommon.SingleType.Resource].GetAssetInfo(localPath);
                string guild = sAsset.mAssetGUID;
                int FLasttIndex = filePathName.LastIndexOf("/");
                string assetName = filePathName.Substring(FLasttIndex + 1);
                return _LoadImmediate(guild, assetName, resourceType);
            }
            else
            {
                return _LocalLoad(filePathName, ResourceType.ASSET);
            }
        }

        /// <summary>
        /// Bundle loader for everything outside the shared bundles. On a miss, it reads the bundle
        /// file named assetbundleName, builds the bundle synchronously, loads the named asset with
        /// the requested type, and caches a unit under the bundle name. Every call, hit or miss,
        /// calls Add_Reference once. Because the cache is keyed by bundle, asking for a different
        /// asset name from an already cached bundle returns the first unit unchanged.
        /// </summary>
        private ResourceUnit _LoadImmediate(string assetbundleName, string assetName, ResourceType resourceType = ResourceType.ASSET)
        {
            if (!LoadedResourceUnit.ContainsKey(assetbundleName))
            {
                byte[] tableABdata = ResourceCommon.getAssetBundleFileBytesV2(assetbundleName);
                AssetBundle assetBundle = AssetBundle.CreateFromMemoryImmediate(tableABdata);
                if (!assetBundle)
                {
                    JNDebugger.Debugger.LogError("create assetbundle " + assetbundleName + "in _LoadImmediate failed");
                }

                var obj = (UnityEngine.Object)null;
                // The requested type only selects the Load overload. Any ResourceType without a
                // case here leaves obj null, which is then logged below.
                switch (resourceType)
                {
                    case ResourceType.ASSET:
                        obj = assetBundle.Load(assetName);
                        break;
                    case ResourceType.GameObject:
                        obj = assetBundle.Load(assetName, typeof(GameObject));
                        break;
                    case ResourceType.Sprite:
                        obj = assetBundle.Load(assetName, typeof(Sprite));
                        break;
                    case ResourceType.AudioClip:
                        obj = assetBundle.Load(assetName, typeof(AudioClip));
                        break;
                    case ResourceType.Font:
                        obj = assetBundle.Load(assetName, typeof(Font));
                        break;
                }
                if (!obj)
                {
                    JNDebugger.Debugger.LogError(" load assetbundle " + assetName + " in _LoadImmediate failed one bundle " + assetbundleName);
                }

                // The unit is recorded as ASSET with noDirectType whatever type was requested.
                // Unlike the shared-bundle units, it is handed the bundle itself.
                ResourceUnit resourceUnit = new ResourceUnit(assetbundleName, assetBundle, obj, assetName, ResourceType.ASSET, ResourceCommon.MainDirectType.noDirectType);
                resourceUnit.Add_Reference();
                // The unit is stored under the bundle name, which is the key that
                // _unloadRes_or_Level, unLoadResourceImmediate and ReleaseAssetBundle need to find
                // it.
                LoadedResourceUnit.Add(assetbundleName, resourceUnit);
                return resourceUnit;
            }
            else
            {
                ResourceUnit resourceUnit = LoadedResourceUnit[assetbundleName];
                resourceUnit.Add_Reference();
                return resourceUnit;
            }
        }



        //只针对 同步加载到 单个资源进行释放。否则其他的会影响该情况
        /// <summary>
        /// 释放及时加载的资源{单个释放}
        /// </summary>
        public void unLoadResourceImmediate(string completeName)
        {
            // Disposes of the unit at once through _unloadRes_or_Level and discards the returned
            // flag. The name must be the exact key the unit is stored under in LoadedResourceUnit.
            _unloadRes_or_Level(completeName);
        }




        //---------------本地资源进行加载UI的情况

        /// <summary>
        /// 本地读取某一资源（UI）
        /// </summary>
        /// <param name="filePathName"></param>
        /// <returns></returns>
        private ResourceUnit _LocalLoad(string filePathName, ResourceType resourceType = ResourceType.ASSET)
        {
            // Loads from a Resources folder and caches by the caller's path, so the same path
            // returns the first unit loaded even if a later call asks for another type. Unlike
            // _LoadImmediate, no reference is added and no bundle is kept. LoadedResourceUnit has
            // to exist before this runs; Init or loadRelyImmediate creates it.
            if (!LoadedResourceUnit.ContainsKey(filePathName))
            {
                var obj = (UnityEngine.Object)null;
                switch (resourceType)
                {
                    case ResourceType.Sprite:
                        obj = Resources.Load(filePathName, typeof(Sprite));
                        break;
                    default:
                        obj = Resources.Load(filePathName);
                        break;
                }

                // A missing asset is logged and still cached as a unit holding a null object, so
                // later calls for the same path return it without retrying.
                if (obj == null)
                {
                    JNDebugger.Debugger.LogError(" this ? " + filePathName);
                }

                // An empty bundle name and no bundle mark this as a Resources load. The unit is
                // stored under the path, which is the key ReleaseUIPrefab and _unloadRes_or_Level
                // expect for it.
                ResourceUnit resourceUnit = new ResourceUnit(string.Empty, null, obj, filePathName, ResourceType.ASSET, ResourceCommon.MainDirectType.noDirectType);
                LoadedResourceUnit.Add(filePathName, resourceUnit);
                return resourceUnit;
            }
            else
            {
                return LoadedResourceUnit[filePathName];
            }
        }



        /// <summary>
        /// 卸载assetbundle里的资源 {bundleName自定义的名称就行}{除第一次}
        /// 具备依赖关系接触
        /// </summary>
        /// <param name="bundleName"></param>
        public bool _unloadRes_or_Level(string bundleName)
        {
            // Unknown names return false and change nothing. Otherwise the unit is disposed of and
            // removed at once. Its reference count is not consulted here, so one call frees it
            // however many loads added references.
            if (!LoadedResourceUnit.ContainsKey(bundleName))
            {
                return false;
            }
            ResourceUnit resourceUnit = LoadedResourceUnit[bundleName];
            resourceUnit.Dispose();
            LoadedResourceUnit.Remove(bundleName);

            // Dependency units are disposed of and removed only when no other loaded UI unit
            // still lists them. A unit that is not in the table any more is skipped.
            foreach (string bName in resourceUnit.MNextLevelAssets)
            {
                int users;
                // A count above 1 means another loaded prefab still lists this bundle, so only the
                // count is lowered. A count of 1, or no count at all, as after Clear has reset the
                // counts, makes this prefab the last user.
                if (mNextLevelUsers.TryGetValue(bName, out users) && users > 1)
                {
                    mNextLevelUsers[bName] = users - 1;
                    continue;
                }
                mNextLevelUsers.Remove(bName);
                ResourceUnit rrUnit = null;
                // Dependency units can leave the table by other routes, such as a direct
                // _unloadRes_or_Level call with their own name, or Clear. That is why TryGetValue
                // is used here.
                if (LoadedResourceUnit.TryGetValue(bName, out rrUnit))
                {
                    rrUnit.Dispose();
                    LoadedResourceUnit.Remove(bName);
                }

            }
            //只要对assetbundle 尽心释放的话就会调用
            if (UsedAssetBundle)
            {
                // Runs only in bundle mode, and only when a unit was found. It runs after the
                // dependencies are handled, so the objects of the units disposed of above can be
                // freed in the same pass.
                Resources.UnloadUnusedAssets();
            }

            return true;
        }

        /// <summary>
        /// 卸载assetbundle里的资源 {除第一次的单个释放}
        /// 具备依赖关系接触
        /// </summary>
        /// <param name="resourcePath"></param>
        /// <param name="resourceType"></param>
        public bool _unloadRes_or_Level_Icon(string resourcePath, ResourceCommon.MainDirectType resourceType)
        {
            // Frees one entry from the per-type caches that LoadCombineAssetBundle fills. It
            // returns false in local mode, because those loads went to LoadedResourceUnit through
            // _LocalLoad instead. resourcePath must be the full key, for example
            // "Assets/Resources/" plus the caller's path plus ".png" for an icon type, not the
            // short path given to LoadCombineAssetBundle.
            if (!UsedAssetBundle)
            {
                return false;
            }

            Dictionary<string, ResourceUnit> _dic = null;
            // This switch maps each type to the same cache that LoadCombineAssetBundle stores it
            // in, so the pairs in both switches have to be kept in step.
            switch (resourceType)
            {
                case ResourceCommon.MainDirectType.data:
                    _dic = mLoadedTableResourceUnit;
                    break;
                case ResourceCommon.MainDirectType.IconherosQPic:
                    _dic = mLoadedIconherosQResourceUnit;
                    break;
                case ResourceCommon.MainDirectType.IconHeroSkillFlowLihui:
                    _dic = mLoadedHeroSkillFlow_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconEctypeLevel:
                    _dic = mLoadedIconEctypeLevel_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconItem:
                    _dic = mLoadedIconItem_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconShipEquipItem:
                    _dic = mLoadedIconShipEquipItem_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconBossHead:
                    _dic = mLoadedIconBossHead_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconEventChapterBg:
                    _dic = mLoadedIconEventChapterBg_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconEctypeChapter:
                    _dic = mLoadedIconEctypeChapter_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconEventChapterItemBg:
                    _dic = mLoadedIconEventChapterItemBg_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconHeadFrame:
                    _dic = mLoadedIconHeadFrame_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconMoney:
                    _dic = mLoadedIconMoney_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconMotherShipQpic:
                    _dic = mLoadedIconMotherShipQpic_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconOthers:
                    _dic = mLoadedIconOthers_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconShipBuff:
                    _dic = mLoadedIconShipBuff_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconShipEquipType:
                    _dic = mLoadedIconShipEquipType_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconTitle:
                    _dic = mLoadedIconTitle_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconTowerEvent:
                    _dic = mLoadedIconTowerEvent_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconVipStore:
                    _dic = mLoadedIconVipStore_abUnit;
                    break;
                case ResourceCommon.MainDirectType.IconCarrierRuleUI:
                    _dic = mLoadedIconCarrierRuleUI_abUnit;
                    break;
                case ResourceCommon.MainDirectType.ModelHero:
                    _dic = mLoadedModelHeroResourceUnit;
                    break;
                case ResourceCommon.MainDirectType.NoramlLiHuiBtn:
                    _dic = mLoadedNoramlLiHuiBtnUnit;
                    break;
                case ResourceCommon.MainDirectType.BuffAndDeBuffFX:
                    _dic = mLoadedBuffAndDebuff_abUnit;
                    break;
                case ResourceCommon.MainDirectType.Soulcry:
                    _dic = mLoadedSoulCry_abUnit;
                    break;
            }

            if (!_dic.ContainsKey(resourcePath))  //resourcePath里的文件中不含
            {
                return false;
            }

            ResourceUnit _resourceUnit = _dic[resourcePath];
            _resourceUnit.Dispose();                //释放
            _dic.Remove(resourcePath);               //从容器中将他的“车牌”删除

            // Any dependency names the unit lists are disposed of and removed from
            // LoadedResourceUnit straight away. This path neither reads nor updates
            // mNextLevelUsers.
            foreach (string bName in _resourceUnit.MNextLevelAssets)
            {
                ResourceUnit _rrUnit = null;
                if (LoadedResourceUnit.TryGetValue(bName, out _rrUnit))
                {
                    _rrUnit.Dispose();
                    LoadedResourceUnit.Remove(bName);
                }
            }

            return true;
        }




        //读取本地资源UI管理器
        /// <summary>
        /// 读取文件路径的资源
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string Open(string path)
        {
            // Reads a text file from the persistent path: the bundle file suffix from
            // ResourceCommon is appended to path before the location is resolved, and the content
            // is decoded as UTF-8. A missing file returns null instead of throwing; errors while
            // reading an existing file still come from File.ReadAllText.
            string localPath = ResourceCommon.getPersistPath(path + ResourceCommon.assetbundleFileSuffix);
            JNDebugger.Debugger.Log(GameTools.GetArrStringToString(" localPath ", localPath));
            if (System.IO.File.Exists(localPath))
            {
                return System.IO.File.ReadAllText(localPath, System.Text.Encoding.UTF8);
            }
            return null;
        }
        #endregion
    }
}
