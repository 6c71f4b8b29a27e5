using System.Collections.Generic;
using System.Xml;

namespace CyraNia.Resource
{
    /// <summary>
    /// The table of bundled UI assets (the AssetInfo file in the persistent folder): each asset's
    /// path, bundle GUID and dependencies, looked up by path or by GUID.
    /// </summary>
    public class AssetInfoManager
    {
        private Dictionary<string, AssetInfo> mNameAssetInfos = new Dictionary<string, AssetInfo>();
        private Dictionary<string, AssetInfo> mGUIDAssetInfos = new Dictionary<string, AssetInfo>();

        public void LoadAssetInfo()
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(ResourcesManager.Open("AssetInfo"));
            foreach (XmlElement ele in document.DocumentElement)
            {
                AssetInfo info = new AssetInfo();
                info.import(ele);
                mNameAssetInfos[info.mName] = info;
                mGUIDAssetInfos[info.mAssetGUID] = info;
            }
        }

        /// <summary>
        /// Null for a path not in the table.
        /// </summary>
        public AssetInfo GetAssetInfo(string name)
        {
            AssetInfo info;
            mNameAssetInfos.TryGetValue(name, out info);
            return info;
        }

        public AssetInfo GetAssetInfoByGUID(string guid)
        {
            AssetInfo info;
            mGUIDAssetInfos.TryGetValue(guid, out info);
            return info;
        }
    }
}
