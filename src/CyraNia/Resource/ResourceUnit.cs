/*
 * Tracks one loaded asset with the AssetBundle it came from, plus a reference count that decides
 * when the bundle goes back to ResourcesManager for unloading. Callers raise the count with
 * Add_Reference and lower it with a release method. Unloading runs only when a release brings the
 * count to exactly zero and the manager's UsedAssetBundle is set. It unloads by bundle name, or by
 * path and direct type for the icon variant. Dispose separately drops the asset and unloads the
 * bundle itself.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CyraNia.Resource
{
    public class ResourceUnit
    {
        /// <summary>
        /// The count starts at 0, so Add_Reference must come before any release: after two adds,
        /// the first release leaves 1 and does nothing, and the second reaches 0 and unloads.
        /// </summary>
        internal ResourceUnit(string bundleName, AssetBundle assetBundle, Object asset, string path, ResourceType resourceType, ResourceCommon.MainDirectType directType = ResourceCommon.MainDirectType.noDirectType)
        {
            mPath = path;
            Asset = asset;
            mResourceType = resourceType;
            MNextLevelAssets = new List<string>();
            Assetbundle = assetBundle;
            AssetBundleName = bundleName;
            ReferenceCount = 0;

            resourceDirectType = directType;

        }


        /// <summary>
        /// 可能是下一层依赖包的资源列表
        /// </summary>
        public List<string> MNextLevelAssets { get; set; }
        public AssetBundle Assetbundle { get; set; }
        public string AssetBundleName { get; set; }
        public Object Asset { get; set; }
        public ResourceType resourceType
        {
            get { return mResourceType; }
        }
        public string mPath;
        private ResourceType mResourceType;

        public void NextLevelAssetsAddRange(List<string> value)
        {
            MNextLevelAssets.AddRange(value);
        }
        public void Add_Reference()
        {
            ReferenceCount++;

        }
        /// <summary>
        /// Lowers the count without ever triggering an unload, even when it reaches zero.
        /// </summary>
        public void Subtract_Reference()
        {
            ReferenceCount--;
        }
        public void Release_Reference()
        {
            ReferenceCount--;
            if (ReferenceCount == 0 && ResourcesManager.Instance.UsedAssetBundle)
            {
                ResourcesManager.Instance._unloadRes_or_Level(AssetBundleName);
            }
        }


        /// <summary>
        /// 返回资源是否已经清理
        /// </summary>
        /// <returns></returns>
        public bool IsReleaseReferenceAssetBundleName()
        {
            ReferenceCount--;

            // The && chain short-circuits, so _unloadRes_or_Level runs only at zero with
            // UsedAssetBundle set, and true comes back only when that call reports success.
            return (ReferenceCount == 0 && ResourcesManager.Instance.UsedAssetBundle && ResourcesManager.Instance._unloadRes_or_Level(AssetBundleName));
        }

        public bool IsReleaseReferenceAssetBundleIcon()
        {
            ReferenceCount--;
            if (ReferenceCount == 0 && ResourcesManager.Instance.UsedAssetBundle)
            {
                return ResourcesManager.Instance._unloadRes_or_Level_Icon(mPath, resourceDirectType);
            }

            return false;
        }
        public int ReferenceCount
        {
            get
            {
                return mReferenceCount;
            }
            set
            {
                mReferenceCount = value;
            }
        }

        public void Dispose()
        {
            // Unity's Object bool test is false for both null and destroyed objects.
            if (Asset)
                Asset = null;

            if (null != Assetbundle)
            {
                // Passing false frees the bundle's data but leaves assets already loaded from it
                // in memory.
                Assetbundle.Unload(false);
                Assetbundle = null;
            }

        }


        private int mReferenceCount;

        ResourceCommon.MainDirectType resourceDirectType;

    }
}
