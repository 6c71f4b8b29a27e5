/*
 * Caches one level's battle resources and unloads them by group: soldier models per side, summons,
 * bullets, bullet explosion effects and battle music. Init must run first, because every pool
 * starts out null. The soldier pool holds one dictionary per side, where index 0 is Blue and 1 is
 * Red, matching SideType cast to int. The PreLoad methods take an object[] of boxed arguments and
 * fill the pools. The Load methods return the cached unit or load it on a miss, and the Release
 * methods unload each cached unit through ResourcesManager.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using CyraNia.Resource;
using com.lorlatra.battlemodule;
public class CurLevelResPool  : Singleton<CurLevelResPool> {

		public ResourceUnit env = null;
		
		
		/// <summary>
		/// Indexed by (int)SideType; Init creates exactly two entries, so a side value above 1
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public List<Dictionary<int,ResourceUnit>>  soliderPool = null; 
		public Dictionary<int,ResourceUnit>  zhaoHuanResPool = null;
		public Dictionary<int,ResourceUnit>  arrowResPool = null;
		public Dictionary<int,ResourceUnit>  arrowFxResPool = null;

		/// <summary>
		/// Holds only units added by LoadMusicRes, without duplicates.
		/// </summary>
		public List<ResourceUnit> battelMusicPool = null;    // 播放音乐切换的时候立即清除切换资源避免，资源清理问题
	
		//unlod
		public void ReleasesoliderPoolRes(object[] args)
		{
			// The order must match the side lists in Init and the load methods. The dictionaries
			// keep their entries after unloading; only Init replaces them.
			List<string> sideList  = new List<string>(){"Blue","Red"};
		
			for (int i = 0; i < sideList.Count; i++) {
				Dictionary<int,ResourceUnit>  soliderResPool =  soliderPool[i];
				foreach (ResourceUnit res in soliderResPool.Values ) {
					ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
				}
			}

		}


		public void ReleaseZhaoHuanWuRes(object[] args)
		{
			foreach (ResourceUnit res in zhaoHuanResPool.Values ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}
		}

		public void ReleasearrowResPoolRes(object[] args)
		{
			foreach (ResourceUnit res in arrowResPool.Values ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}	
		}

		public void ReleasearrowFxResPoolRes(object[] args)
		{
			foreach (ResourceUnit res in arrowFxResPool.Values ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}	
		}

		/// <summary>
		/// Replaces every pool with an empty one, dropping the old references without unloading
		/// them.
		/// </summary>
		public void Init()
		{
			soliderPool = new List<Dictionary<int,ResourceUnit>> ();
			List<string> sideList  = new List<string>(){"Blue","Red"};
			for (int i = 0; i < sideList.Count; i++) {
				soliderPool.Add ( new Dictionary<int,ResourceUnit>());
			}
			
			zhaoHuanResPool = new Dictionary<int, ResourceUnit> ();
			arrowResPool = new Dictionary<int, ResourceUnit> ();
			arrowFxResPool = new Dictionary<int, ResourceUnit> ();

			InitMusic ();
		}

		public void InitMusic()
		{
			battelMusicPool = new List<ResourceUnit> ();
		}

		//预加载播放相关
		public AudioClip LoadMusicRes(NotiConst.musicType musicType, string musicName)
		{
			// A musicType not listed below leaves prefix empty, so the path is just "/" plus
			// musicName.
			string prefix = string.Empty;
			ResourceUnit ru = null;
			switch (musicType) {
			case NotiConst.musicType.normalAttack:
				prefix = ResourcePath.Music.normalAttack_PrePath;
				break;
			case	NotiConst.musicType.skill:
				prefix = ResourcePath.Music.skill_PrePath;
				break;
			case NotiConst.musicType.kills:
				prefix = ResourcePath.Music.kills_PrePath;
				break;
			case NotiConst.musicType.soulSound:
				prefix = ResourcePath.Music.soul_PrePath;
				break;
			case  NotiConst.musicType.sound:
				prefix = ResourcePath.Music.sound_PrePath;
				break;
			}

			ru = ResourcesManager.Instance.LoadCombineAssetBundle( GameTools.GetArrStringToString(prefix,"/",musicName), CyraNia.Resource.ResourceCommon.MainDirectType.Soulcry);

			// Stops the same unit object from being added again when a clip is requested
			// repeatedly.
			if(!battelMusicPool.Contains(ru))
			{
				battelMusicPool.Add (ru);
			}

			// The as cast yields null when the loaded asset is not an AudioClip.
			return ru.Asset as AudioClip;
		}

		public void ReleaseMusicResPoolRes(object[] args)
		{
			foreach (ResourceUnit res in battelMusicPool ) {
				ResourcesManager.Instance._unloadRes_or_Level(res.AssetBundleName);
			}	

			battelMusicPool.Clear ();

		}

		public void PreLoadSoliderRes(object[] args)
		{
			
			// args[0] is unboxed as int and then cast to SideType; an argument boxed as any other
			// type throws InvalidCastException.
			SideType sideType = (SideType)(int)args[0];
			int bingzhongId = (int)args[1];
			
			// A soldier that is already cached is skipped, so repeated preloads do no extra
			// loading. Example: sideType 1 and id 3 load prePath/Red/3.
			if(!soliderPool[(int)sideType].ContainsKey(bingzhongId))
			{
				List<string> sideList  = new List<string>(){"Blue","Red"};
				string sideStr = sideList[(int)sideType];
				string path = GameTools.GetArrStringToString(ResourcePath.Model.Solider.prePath,"/",sideStr,"/",bingzhongId.ToString());
				ResourceUnit ru = ResourcesManager.Instance.loadImmediate(path,ResourceType.ASSET);
				soliderPool[(int)sideType].Add(bingzhongId,ru);	
			}
		}

		public void PreLoadBulletRes(object[] args)
		{
			int bulletId = (int)args[0];
			string path = ResourcePath.Model.Bullet.prePath+"/bullet_"+bulletId;
			ResourceUnit ru = ResourcesManager.Instance.loadImmediate(path,ResourceType.ASSET);
			// Dictionary.Add throws ArgumentException if the same bulletId is preloaded twice.
			arrowResPool.Add(bulletId,ru);	
		}

		public void PreLoadBulletFxRes(object[] args)
		{
			int bulletId = (int)args[0];
			// Example: bulletId 7 loads prePath/7_explosion into arrowFxResPool under key 7.
			string path = ResourcePath.Model.Bullet.prePath+"/"+bulletId+"_explosion";
			ResourceUnit ru = ResourcesManager.Instance.loadImmediate(path,ResourceType.ASSET);
			arrowFxResPool.Add(bulletId,ru);	
		}
		
		public ResourceUnit LoadSoliderRes(SideType sideType,int bingzhongId)
		{
			// Builds the same path as PreLoadSoliderRes, so a preloaded soldier is a cache hit
			// here.
			if(!soliderPool[(int)sideType].ContainsKey(bingzhongId))
			{
				List<string> sideList  = new List<string>(){"Blue","Red"};
				string sideStr = sideList[(int)sideType];
				string path = ResourcePath.Model.Solider.prePath+"/"+sideStr+"/"+bingzhongId;
				ResourceUnit ru = ResourcesManager.Instance.loadImmediate(path,ResourceType.ASSET);
				soliderPool[(int)sideType][bingzhongId] = ru;		
			}
			
			return soliderPool[(int)sideType][bingzhongId];
		}
		
		public ResourceUnit LoadZhaoHuanWuRes(int zhaohuanId)
		{
			ResourceUnit ru = null;
			// On a miss the summon is loaded as a GameObject type, unlike the ASSET type used for
			// soldiers and bullets.
			if(!zhaoHuanResPool.TryGetValue(zhaohuanId,out ru))
			{
				string path = ResourcePath.Model.ZhaoHuan.prePath+"/"+zhaohuanId;
				ru = ResourcesManager.Instance.loadImmediate(path,ResourceType.GameObject);
				zhaoHuanResPool.Add(zhaohuanId,ru);
			}
			
			return ru;
		}
		
}
