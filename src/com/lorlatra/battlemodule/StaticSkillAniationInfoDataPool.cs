/*
 * Lazily created singleton holding skill animation rows loaded from the
 * Data/StaticSkillAniationInfoDataPool table on the first Instatnce read.
 */
using System.Collections.Generic;

namespace com.lorlatra.battlemodule
{
	public class StaticSkillAniationInfoDataPool
	{
		private static StaticSkillAniationInfoDataPool _instatnce;

        public List<StaticSkillAniationInfoVo> skillAnimationInfos = new List<StaticSkillAniationInfoVo>();

		public static StaticSkillAniationInfoDataPool Instatnce
		{
			get
			{
				if (_instatnce == null)
				{
					_instatnce = new StaticSkillAniationInfoDataPool();
					_instatnce.AddData(StaticDataPool.Instance.LoadData(ResourceDataPath));
				}
				return _instatnce;
			}
		}

		static string ResourceDataPath = "Data/StaticSkillAniationInfoDataPool";

		/// <summary>
		/// Public and appending, so a second call adds every row again.
		/// </summary>
		public void AddData(string[] lineArray)
		{
			// Skips the header at index 0; there is no blank-line check, so each later line must
			// carry the four columns the row constructor reads.
			for (int i = 1; i < lineArray.Length; i++)
			{
				lineArray[i] = lineArray[i].Replace("\r", string.Empty);
                var poolArray = lineArray[i].Split('\t');

				StaticSkillAniationInfoVo vo = new StaticSkillAniationInfoVo(poolArray);
				skillAnimationInfos.Add(vo);
			}
		}
	}
}
