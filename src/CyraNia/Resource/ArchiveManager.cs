/*
 * Builds a lookup from archive name to Archive by reading the ResourceType XML text in Init, then
 * answers path queries through getPath. Init must run before getPath, because the dictionary is
 * only created there.
 */
using CyraNia.Resource;
using System.Xml;
using System.Collections.Generic;

namespace CyraNia.Resource
{
	class ArchiveManager : Singleton<ArchiveManager>
	{
		internal Dictionary<string, Archive> mAllArchives;

		public ArchiveManager()
		{
		}

		public void Init()
		{
			// 清理状态
			mAllArchives = new Dictionary<string, Archive>();

			// 读取ResourceType文档，得到各个文件夹的信息
			string strResult = ResourcesManager.Open("ResourceType");
			XmlDocument document = new XmlDocument();
			// A null resolver stops the parser from fetching external entities or DTDs referenced
			// by the text.
			document.XmlResolver = null;
			document.LoadXml(strResult);
			XmlElement element = document.DocumentElement;
			foreach (XmlElement ele in element)
			{
				// 读入ele下的各个文件与文件夹的信息
				if (!mAllArchives.ContainsKey(ele.Name))
				{
					// Repeated root children with the same element name share one Archive, so
					// their entries are merged.
					Archive ar = new Archive();
					mAllArchives.Add(ele.Name, ar);
				}
				foreach (XmlElement ele2 in ele)
				{
					// 记录目录名与目录类型
					string attrValue = ele2.GetAttribute("name");
					string type = ele2.GetAttribute("type");

					// 将名称和类型添加进archive里
					mAllArchives[ele.Name].add(attrValue, type);
				}
			}

		}

		/// <summary>
		/// 根据输入的关键文件，返回相应的进入路径
		/// </summary>
		/// <returns>路径名称</returns>
		public string getPath(string archiveName, string fileName)
		{
			if (mAllArchives.ContainsKey(archiveName))
			{
				return mAllArchives[archiveName].getPath(fileName);
			}
			else
			{
				JNDebugger.Debugger.LogError("can not find " + archiveName + CyraNia.Resource.ResourceCommon.DEBUGTYPENAME);
				return null;
			}
		}
	}
}
