/*
 * Collects shader-name to texture-name pairs and serializes them by appending to the caller's
 * string: first the entry count, then each key and value, with a semicolon after every item. For
 * example, one entry A→t1 appends "1;A;t1;".
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

namespace CyraNia.Resource
{
    public class handleDeleteAssetBundleExtraInfo
    {
        //key==> shadername
        //value==>contains texture's name 
        public Dictionary<string, string> mAllTextureNameInShader = null;

        public handleDeleteAssetBundleExtraInfo()
        {
            mAllTextureNameInShader = new Dictionary<string, string>();
        }

        public void export(ref string info)
        {
            info += mAllTextureNameInShader.Count.ToString() + ";";
            foreach (KeyValuePair<string, string> kvp in mAllTextureNameInShader)
            {
                info += kvp.Key + ";" + kvp.Value + ";";
            }
        }

    }
}
