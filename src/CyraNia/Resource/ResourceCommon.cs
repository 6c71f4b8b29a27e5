using System.IO;
using UnityEngine;

namespace CyraNia.Resource
{
    /// <summary>
    /// Where resources live: the copy shipped with the game (StreamingAssets), the extracted and
    /// updated copy under the persistent folder, and the update server, whose address is a setting
    /// (127.0.0.1 by default). Also names the combined bundles (MainDirectType) and the asset
    /// tables of the single bundles (SingleType).
    /// </summary>
    public static class ResourceCommon
    {
        public enum MainDirectType
        {
            noDirectType,
            data,
            IconherosQPic,
            IconHeroSkillFlowLihui,
            IconEctypeLevel,
            IconItem,
            IconShipEquipItem,
            IconBossHead,
            IconEventChapterBg,
            IconEctypeChapter,
            IconEventChapterItemBg,
            IconHeadFrame,
            IconMoney,
            IconMotherShipQpic,
            IconOthers,
            IconShipBuff,
            IconShipEquipType,
            IconTitle,
            IconTowerEvent,
            IconVipStore,
            IconCarrierRuleUI,
            ModelHero,
            NoramlLiHuiBtn,
            BuffAndDeBuffFX,
            Soulcry,
        }

        public enum SingleType
        {
            Resource,
            lihui,
            icon,
            fx,
            music,
        }

        /// <summary>
        /// Appended to log lines about resources, so they can be told apart.
        /// </summary>
        public const string DEBUGTYPENAME = " [Resource]";

        /// <summary>
        /// Suffix of bundle and asset-table files in the persistent folder.
        /// </summary>
        public const string assetbundleFileSuffix = ".bytes";

        /// <summary>
        /// The update server (a setting): Version.bytes and the bundles are fetched below it.
        /// </summary>
        public static string serverAddress = "http://127.0.0.1:2018/res/";

        /// <summary>
        /// The client version file (XML: version, forceUpdate, size, updateAddress).
        /// </summary>
        public static string checkVersionAddress
        {
            get { return serverAddress + "ApkVersion.xml"; }
        }

        public static string mPersistAssetPath
        {
            get { return Application.persistentDataPath + "/res"; }
        }

        /// <summary>
        /// Downloads are saved into the persistent folder.
        /// </summary>
        public static string mSaveAssetPath
        {
            get { return mPersistAssetPath; }
        }

        public static string getPersistPath(string path)
        {
            return mPersistAssetPath + "/" + path;
        }

        /// <summary>
        /// A URL (file://) into StreamingAssets, for WWW.
        /// </summary>
        public static string getLocalStreamAssetPath(string path)
        {
            return "file://" + Application.streamingAssetsPath + "/" + path;
        }

        public static string getServerPath(string path)
        {
            return serverAddress + path;
        }

        /// <summary>
        /// The folder part of a file path.
        /// </summary>
        public static string getPath(string filePath)
        {
            return Path.GetDirectoryName(filePath);
        }

        public static void CheckFolder(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// The bytes of a combined bundle (named after its MainDirectType) in the persistent folder.
        /// </summary>
        public static byte[] getAssetBundleFileBytesV2(string name)
        {
            return File.ReadAllBytes(getPersistPath(name + assetbundleFileSuffix));
        }
    }
}
