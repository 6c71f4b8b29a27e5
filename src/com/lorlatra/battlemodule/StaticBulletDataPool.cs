using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
	/// <summary>
	/// Lazily created singleton holding the bullet table (StaticBulletVo rows).
	/// </summary>
	public class StaticBulletDataPool
	{
		private static StaticBulletDataPool _instatnce;

		public List<StaticBulletVo> bullets = new List<StaticBulletVo>();

		public static StaticBulletDataPool Instatnce
		{
			get
			{
				if (_instatnce == null)
				{
					_instatnce = new StaticBulletDataPool();
					_instatnce.AddData(StaticDataPool.Instance.LoadData(ResourceDataPath));
				}
				return _instatnce;
			}
		}

		static string ResourceDataPath = "Data/StaticBulletDataPool";

		/// <summary>
		/// Skips the header line and blank lines; each row is tab-separated.
		/// </summary>
		public void AddData(string[] lineArray)
		{
			for (int i = 1; i < lineArray.Length; i++)
			{
				string line = lineArray[i].Replace("\r", string.Empty);
				if (line.Length == 0)
				{
					continue;
				}
				bullets.Add(new StaticBulletVo(line.Split('\t')));
			}
		}
	}
}
