/*
 * Holds one asset's name, GUID, level and dependency names, filled from an XML element by import.
 */
using System.Collections.Generic;
using System.Xml;

namespace CyraNia.Resource
{
	public class AssetInfo
	{
		public string mName;
		public int mLevel;
		public string mAssetGUID;
		public List<string> mDependencys = new List<string>();

		public void import(XmlElement element)
		{
			this.mName = element.GetAttribute("name");
			this.mAssetGUID = element.GetAttribute("guid");
			// A missing or non-numeric level attribute makes int.Parse throw FormatException here.
			this.mLevel = int.Parse(element.GetAttribute("level"));

			string strDependencys = element.GetAttribute("depency");
			if (strDependencys != string.Empty)
			{
				foreach (string d in strDependencys.Split(','))
					this.mDependencys.Add(d);
			}
		}
	}
}
