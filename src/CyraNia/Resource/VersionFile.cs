/*
 * Plain data holders for version information: VersionFile carries version, force-update, size,
 * date and address fields, and VersionResourceFile maps each resource path to its MD5 string and
 * its size.
 */
using UnityEngine;
using System.Collections.Generic;


namespace CyraNia.Resource
{
    public class VersionFile
    {
        /// <summary>
        /// 版本 + 强制更新
        /// </summary>
        public string version;

        /// <summary>
        /// 强制更新
        /// </summary>
        public bool forceUpdate;

        /// <summary>
        /// 更新资源文件大小
        /// </summary>
        public int size;

        /// <summary>
        /// 更新时间
        /// </summary>
        public string date;

        /// <summary>
        /// 限制更新地址
        /// </summary>
        public string updateAddress;

    }

    public class VersionResourceFile
    {
        public string mVersion;
        public Dictionary<string, string> mPathMD5;
        public Dictionary<string, int> mSize;

        /// <summary>
        /// Both maps start empty so a parser can Add entries straight away, keyed by the same path.
        /// </summary>
        public VersionResourceFile()
        {
            mPathMD5 = new Dictionary<string, string>();
            mSize = new Dictionary<string, int>();
        }
    }


}
