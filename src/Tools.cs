/*
 * Looks up static config data and reads and writes small text files. GetBingZhongVoByHeroId chains
 * two config-pool searches, going from a hero to its troop type. The file helpers join path and
 * name with "//" and handle whole files, and CreateFile deletes any old file before it writes.
 */
using System;
using System.Collections;
using System.IO;
using com.lorlatra.battlemodule;

public class Tools
{
	public Tools()
	{
	}
	/// <summary>
	/// 根据英雄id 获得兵种静态表数据
	/// </summary>
	/// <param name="heroId"></param>
	/// <returns></returns>
	public static ConfigBingZhongVo GetBingZhongVoByHeroId(int heroId)
	{
		// heroId must exist in the hero pool, because vo is dereferenced on the next line.
		ConfigHeroVo vo =  GameMain.Instance.staticDataPool.configHeroPool._datapool.Find((ConfigHeroVo t) => { return t.id == heroId; });
		// Only the first comma-separated entry of dogface is used: "3,7" gives troop id 3. A
		// non-numeric entry makes int.Parse throw.
		int bingZhongId = int.Parse(vo.dogface.Split(',')[0]);
		ConfigBingZhongVo bingZhongVo = GameMain.Instance.staticDataPool.configBingZhongPool._datapool.Find((ConfigBingZhongVo t) => { return t.bingzhong_Id == bingZhongId; });
		return bingZhongVo;
	}



	#region 操作文件
	/// <summary>
	/// 创建文件
	/// </summary>
	/// <param name="path"></param>
	/// <param name="filename"></param>
	/// <param name="info"></param>
	public static void CreateFile(string path, string filename, string info)
	{
		// Deleting first means the text replaces the old content instead of being appended to it.
		DeleteFile(path, filename);
		StreamWriter sw;
		FileInfo t = new FileInfo(path + "//" + filename);
		if (!t.Exists)
		{
			//如果此文件不存在则创建 
			sw = t.CreateText();
		}
		else
		{
			//如果此文件存在则打开 
			sw = t.AppendText();
		}
		//以行的形式写入信息 
		sw.WriteLine(info);
		//关闭流 
		sw.Close();
		//销毁流 
		sw.Dispose();
	}
	public static ArrayList LoadFile(string path, string name)
	{
		ArrayList dataArr = new ArrayList();
		StreamReader sr = null;
		// Any failure to open, including a missing file, returns the empty list.
		try
		{
			sr = File.OpenText(path + "//" + name);
		}
		catch (Exception)
		{
			//路径与名称未找到文件则直接返回空 
			return dataArr;
		}
		string line;
		while ((line = sr.ReadLine()) != null)
		{
			//一行一行的读取 
			//将每一行的内容存入数组链表容器中 
			dataArr.Add(line);
		}
		//关闭流 
		sr.Close();
		//销毁流 
		sr.Dispose();
		//将数组链表容器返回 
		return dataArr;
	}
	public static void DeleteFile(string path, string name)
	{
		// File.Delete does not throw when the file is absent.
		File.Delete(path + "//" + name);
	}
	#endregion
}
