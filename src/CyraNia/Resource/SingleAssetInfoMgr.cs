/*
 * Loads a per-type XML list of single assets into a dictionary keyed by asset path and returns
 * entries by that path, logging an error and returning null on a miss.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

namespace CyraNia.Resource
{
	public class SingleAsset
	{
		public string mAssetPath;
		public string mAssetGUID;

		public void import(XmlElement element)
		{
			// The name attribute becomes the lookup key used by the manager.
			mAssetPath = element.GetAttribute("name");
			mAssetGUID = element.GetAttribute("guid");
		}
	}

	public class SingleAssetInfoMgr
	{
		public Dictionary<string, SingleAsset> mNameAssetInfos = new Dictionary<string, SingleAsset>();

		public SingleAssetInfoMgr()
		{
		}

		public void LoadAssetInfo(ResourceCommon.SingleType type)
		{
			string strResult = ResourcesManager.Open(type.ToString());
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.LoadXml(strResult);
			XmlElement element = document.DocumentElement;
			foreach (XmlElement ele in element)
			{
				SingleAsset assetInfo = new SingleAsset();
				assetInfo.import(ele);
				// Dictionary.Add throws ArgumentException on a repeated path, including when the
				// same type is loaded twice into one instance.
				mNameAssetInfos.Add(assetInfo.mAssetPath, assetInfo);
			}
		}

		public SingleAsset GetAssetInfo(string name)
		{
			if (mNameAssetInfos.ContainsKey(name))
			{
				return mNameAssetInfos[name];
			}
			else
			{
				Debug.LogError("话说 " + name + "为什么找不到?请检查下格式对不对好嘛?");
				return null;
			}
		}
	}
}
