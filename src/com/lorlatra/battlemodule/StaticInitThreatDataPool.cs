/*
 * Loads initial threat ranges for each troop type and draws random threat values between two troop
 * types. StaticInitThreatDataPool is a lazily created singleton: the first read of Instatnce
 * builds it and fills initThreats from the Data/cfg_init_threat table via
 * StaticDataPool.Instance.LoadData. Each StaticInitThreatVo holds, for its own troop type, one
 * "min:max" string per enemy troop type, and ReRandomThreat picks the row by the own type and the
 * column by the enemy type. The range and random properties reparse these strings on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JNDebugger;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class StaticInitThreatDataPool
	{
        /// <summary>
        /// Filled once by the Instatnce getter; public, so callers see and can change the loaded
        /// rows.
        /// </summary>
        public List<StaticInitThreatVo> initThreats = new List<StaticInitThreatVo>();

		private static StaticInitThreatDataPool _instatnce;

		public static StaticInitThreatDataPool Instatnce
		{
			get
			{
				// Only the first access loads data; every later read returns the same pool.
				if (_instatnce == null)
				{
					_instatnce = new StaticInitThreatDataPool();
					_instatnce.AddData(StaticDataPool.Instance.LoadData(ResourceDataPath));
				}
				return _instatnce;
			}
		}
		/// <summary>
		/// A static field initializer, so it is set before the getter can use it.
		/// </summary>
		static string ResourceDataPath = "Data/cfg_init_threat";
		private void AddData(string[] lineArray)
		{
			// Index 0 is the header row and is skipped.
			for (int i = 1; i < lineArray.Length; i++)
			{
				lineArray[i] = lineArray[i].Replace("\r", string.Empty);
                var poolArray = lineArray[i].Split('\t');
				
				// Each line needs at least seven tab-separated columns, since the constructor
				// reads arr[0] to arr[6].
				StaticInitThreatVo vo = new StaticInitThreatVo(poolArray);
				initThreats.Add(vo);
			}
		}


        /// <summary>
        /// Returns a random threat that a self troop type assigns to an enemy troop type; a row for
        /// selfBingZhongType must exist, or the null from FirstOrDefault throws
        /// NullReferenceException when a case reads it.
        /// </summary>
        public int ReRandomThreat(BingZhongType selfBingZhongType, BingZhongType enemyBingZhongType)
        {
            // The enum is matched by its integer value against bingzhong_Type, and the first
            // matching row is used.
            StaticInitThreatVo staticInitThreat = initThreats.Where(t => t.bingzhong_Type == (int)selfBingZhongType).FirstOrDefault();
            int threat = 0;
            switch (enemyBingZhongType)
            {
                case BingZhongType.gedou:
                    threat = staticInitThreat.random_gedouThreat;
                    break;
                case BingZhongType.tuji:
                    threat = staticInitThreat.random_tujiThreat;
                    break;
                case BingZhongType.zhuangjia:
                    threat = staticInitThreat.random_zhuangjiaThreat;
                    break;
                case BingZhongType.zhiyuan:
                    threat = staticInitThreat.random_zhiyuanThreat;
                    break;
                case BingZhongType.sheji:
                    threat = staticInitThreat.random_shejiThreat;
                    break;
                case BingZhongType.juji:
                    threat = staticInitThreat.random_jujiThreat;
                    break;
                // An unhandled enemy type logs an error and returns 0.
                default:
                    Debugger.LogError("enemyBingZhongType" + enemyBingZhongType);
                    break;
            }

            return threat;
        }
	}


    /// <summary>
    /// One cfg_init_threat row: the own troop type plus six "min:max" strings, one per enemy troop
    /// type.
    /// </summary>
    public class StaticInitThreatVo
    {
        /// <summary>
        /// 兵种Type(部队类型) shipType
        /// </summary>
        public int bingzhong_Type;
        /// <summary>
		/// 格斗类型
		/// max_threat
        /// min_threat
		/// </summary>
        public string gedou;
        /// <summary>
        /// 突击类型
        /// max_threat
        /// min_threat
        /// </summary>
        public string tuji;
        /// <summary>
        /// 装甲类型
        /// max_threat
        /// min_threat
        /// </summary>
        public string zhuangjia;
        /// <summary>
        /// 支援类型
        /// max_threat
        /// min_threat
        /// </summary>
        public string zhiyuan;
        /// <summary>
        /// 射击类型
        /// max_threat
        /// min_threat
        /// </summary>
        public string sheji;
        /// <summary>
        /// 巨舰类型
        /// max_threat
        /// min_threat
        /// </summary>
        public string juji;
        
        /// <summary>
        /// A null array leaves every string null, so the threat properties would throw when read.
        /// </summary>
        public StaticInitThreatVo(string[] arr = null)
        {
            if (arr != null)
            {
                this.bingzhong_Type = int.Parse(arr[0]);
                this.gedou = (arr[1]);
				this.tuji = (arr[2]);
				this.zhuangjia = (arr[3]);
				this.zhiyuan = (arr[4]);
				this.sheji = (arr[5]);
				this.juji = (arr[6]);
            }
        }

        /// <summary>
        /// The part before ':' is the minimum and the part after it the maximum; "10:20" gives 10
        /// and 20.
        /// </summary>
        public int gedouMinThreat { get { return int.Parse(gedou.Split(':')[0]); } }
        public int gedouMaxThreat { get { return int.Parse(gedou.Split(':')[1]); } }
        /// <summary>
        /// Random.Range with int arguments excludes the maximum, so "10:20" yields 10 to 19 and
        /// equal bounds give that value; each read draws again.
        /// </summary>
        public int random_gedouThreat { get { return UnityEngine.Random.Range(gedouMinThreat, gedouMaxThreat); } }

        /// <summary>
        /// The remaining five types repeat the same parsing and drawing on their own column.
        /// </summary>
        public int tujiMinThreat { get { return int.Parse(tuji.Split(':')[0]); } }
        public int tujiMaxThreat { get { return int.Parse(tuji.Split(':')[1]); } }
        public int random_tujiThreat { get { return UnityEngine.Random.Range(tujiMinThreat, tujiMaxThreat); } }


        public int zhuangjiaMinThreat { get { return int.Parse(zhuangjia.Split(':')[0]); } }
        public int zhuangjiaMaxThreat { get { return int.Parse(zhuangjia.Split(':')[1]); } }
        public int random_zhuangjiaThreat { get { return UnityEngine.Random.Range(zhuangjiaMinThreat, zhuangjiaMaxThreat); } }


        public int zhiyuanMinThreat { get { return int.Parse(zhiyuan.Split(':')[0]); } }
        public int zhiyuanMaxThreat { get { return int.Parse(zhiyuan.Split(':')[1]); } }
        public int random_zhiyuanThreat { get { return UnityEngine.Random.Range(zhiyuanMinThreat, zhiyuanMaxThreat); } }


        public int shejiMinThreat { get { return int.Parse(sheji.Split(':')[0]); } }
        public int shejiMaxThreat { get { return int.Parse(sheji.Split(':')[1]); } }
        public int random_shejiThreat { get { return UnityEngine.Random.Range(shejiMinThreat, shejiMaxThreat); } }


        public int jujiMinThreat { get { return int.Parse(juji.Split(':')[0]); } }
        public int jujiMaxThreat { get { return int.Parse(juji.Split(':')[1]); } }
        public int random_jujiThreat { get { return UnityEngine.Random.Range(jujiMinThreat, jujiMaxThreat); } }


        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var strb = new System.Text.StringBuilder();
            // Only public instance fields are listed, not the computed properties, and entries are
            // joined with no separator, for example "bingzhong_Type : 1gedou : 10:20".
            var fields = this.GetType().GetFields(System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.Instance);

            foreach (var field in fields)
            {
                strb.Append(field.Name + " : " + field.GetValue(this));
            }
            return strb.ToString();
        }
    }
}
