/*
 * Caches hero-related ResourceUnits in lists: hero model bundles, drag-hero models, hero animation
 * prefabs together with the hero-name prefab, and one stand-ground object. Each lookup scans its
 * list for a unit whose path matches, loads the unit on a miss and appends it. The Release methods
 * unload a group, or everything, and then empty the lists. The Add methods instantiate cached
 * prefabs under a given parent. Init replaces the lists without unloading anything, so any units
 * still held should be released before it runs.
 */
using UnityEngine;
using System.Collections.Generic;
using CyraNia.Resource;

//获取资源
public class HeroResUnitPool : Singleton<HeroResUnitPool> {

		public ResourceUnit dragHeroStandGround = null;
		
		/// <summary>
		/// Kept apart from hero_ab_units, so the same hero can be loaded and released separately
		/// for dragging.
		/// </summary>
		public List<ResourceUnit> dragHeroModels = new List<ResourceUnit>();
	    public List<ResourceUnit> hero_ab_units = new List<ResourceUnit>();
	
		public List<ResourceUnit> heroAnimList = new List<ResourceUnit>();

		public void Init()
		{

				JNDebugger.Debugger.Log( " HeroResUnitPool Init");
				dragHeroModels  = new List<ResourceUnit>();
				dragHeroStandGround = null;

				hero_ab_units = new List<ResourceUnit>();
				heroAnimList = new List<ResourceUnit>(); 
		
		}

	
		public void PreLoadHeroRes(object[] args)
		{
			int heroId = (int)args[0];
			string mPath = GameTools.GetArrStringToString(ResourcePath.Model.Hero.prePath,"/",heroId.ToString());
			        // Shares hero_ab_units with LoadHeroRes, so a preloaded hero is a cache hit
			        // there.
			        ResourceUnit res= hero_ab_units.Find(delegate(ResourceUnit t) { return MatchesHeroPath(t.mPath, mPath); });
			if (res == null) 
			{	
	
				res = ResourcesManager.Instance.LoadCombineAssetBundle(mPath,CyraNia.Resource.ResourceCommon.MainDirectType.ModelHero);
				hero_ab_units.Add(res);
			}	
		}

		public ResourceUnit Load_ReadyFight_HeroGroundStand()
		{
			if(dragHeroStandGround ==null)
			{
				dragHeroStandGround = ResourcesManager.Instance.loadImmediate(ResourcePath.Map.ReadyFightScene.readyFight_heroGroundStand,ResourceType.GameObject);
			}
			return dragHeroStandGround;
		}
		
		public void LoadBossRes(object[] args)
		{
			// Uses server time rather than the device clock to pick the day.
			System.DateTime currentTime = GameTools.GetDateTimeFromServerTime ();
			int dayOfWeek = 0;
			// Maps to 1..7 with Monday as 1; for example Sunday becomes 7 instead of DayOfWeek's
			// 0.
			switch (currentTime.DayOfWeek) {
			case System.DayOfWeek.Sunday :
				dayOfWeek = 7;
				break;
			case	System.DayOfWeek.Monday :
				dayOfWeek = 1;
				break;
			case System.DayOfWeek.Tuesday :
				dayOfWeek =2;
				break;
			case System.DayOfWeek.Wednesday :
				dayOfWeek = 3;
				break;
			case System.DayOfWeek.Thursday :
				dayOfWeek = 4;
				break;
			case	System.DayOfWeek.Friday :
				dayOfWeek = 5;
				break;
			case System.DayOfWeek.Saturday :
				dayOfWeek = 6;
				break;
			}
		
			WorldBossDetailVo vo = StaticDataPool.Instance.staticWorldBossDetailVoPool.GetVoData (dayOfWeek);
			// When there is no boss entry for that day, nothing is loaded.
			if (vo != null) {
				int bossId = vo.boss_id;
				string path = ResourcePath.Model.Boss.prePath+"/"+bossId;
				
				ResourceUnit res = ResourcesManager.Instance.loadImmediate(path,ResourceType.ASSET);
			}
		}

		public ResourceUnit LoadDragHeroRes(int heroId)
		{
			string mPath = GameTools.GetArrStringToString(ResourcePath.Model.Hero.prePath,"/",heroId.ToString());
			ResourceUnit res= dragHeroModels.Find(delegate(ResourceUnit t) { return MatchesHeroPath(t.mPath, mPath); });
			if(res == null)
			{
				res = ResourcesManager.Instance.LoadCombineAssetBundle(mPath,CyraNia.Resource.ResourceCommon.MainDirectType.ModelHero);
				dragHeroModels.Add (res);
			}	
		
			
			return res;
		}

		 public ResourceUnit LoadHeroRes(int heroId)
		{
			string mPath = GameTools.GetArrStringToString(ResourcePath.Model.Hero.prePath,"/",heroId.ToString());
			       ResourceUnit res= hero_ab_units.Find(delegate(ResourceUnit t) { return MatchesHeroPath(t.mPath, mPath); });
			if (res == null) 
			{	
				res = ResourcesManager.Instance.LoadCombineAssetBundle(mPath,CyraNia.Resource.ResourceCommon.MainDirectType.ModelHero);
				hero_ab_units.Add(res);
				JNDebugger.Debugger.Log(GameTools.GetArrStringToString(" res ",res.mPath));
			}	
			
			return res;
		}
		
		public ResourceUnit LoadHeroAnimRes(int heroId)
		{
			string mPath = GameTools.GetArrStringToString(ResourcePath.Model.HeroAnim.prePath,"/",heroId.ToString());
			// MatchesHeroPath keeps hero 1 from matching a cached unit for hero 12.
			ResourceUnit res= heroAnimList.Find(delegate(ResourceUnit t) { return MatchesHeroPath(t.mPath, mPath); });
			if(res == null)
			{
				res = ResourcesManager.Instance.loadImmediate(mPath,ResourceType.GameObject);
				heroAnimList.Add (res);
				JNDebugger.Debugger.Log(GameTools.GetArrStringToString(" res ",res.mPath));
			}
			
		
			return res;
		}
	    public ResourceUnit LoadHeroNameRes()
		{
		  string mPath = ResourcePath.Model.HeroAnim.prePathHeroName;
			// Matches by plain substring. The name prefab lives in heroAnimList, so
			// ReleaseHeroAnimRes and Release also unload it.
			ResourceUnit res= heroAnimList.Find(delegate(ResourceUnit t) { return t.mPath.Contains(mPath); });
		if(res == null)
			{
				res = ResourcesManager.Instance.loadImmediate(mPath,ResourceType.ASSET);
				heroAnimList.Add (res);
			JNDebugger.Debugger.Log(GameTools.GetArrStringToString(" res ",res.mPath));
			}
			
			
			return res;
		}
	
		public GameObject AddHeroAnimModelGameObject(int heroId,GameObject parent)
		{
			// The prefab is cached by LoadHeroAnimRes, but each call instantiates a new copy.
			GameObject modelGo = Object.Instantiate(LoadHeroAnimRes(heroId).Asset) as GameObject;
			// Unity's bool conversion is false when the as cast gave null, so the method logs and
			// returns null.
			if(!modelGo)
			{
					JNDebugger.Debugger.Log(" hero animator model prefab no exist !!!");
				return null;
			}
			// Setting transform.parent keeps the world transform, so the local values are reset
			// below.
			modelGo.transform.parent = parent.transform;
			modelGo.transform.localPosition = Vector3.zero;
			modelGo.transform.localScale = Vector3.one;
			modelGo.transform.localRotation = new Quaternion(0, 0, 0, 0);
			
			return modelGo;
		}

		public GameObject AddHeroNameGameObject(GameObject parent)
		{
		GameObject modelGo = Object.Instantiate(LoadHeroNameRes().Asset) as GameObject;
			if(!modelGo)
			{
				JNDebugger.Debugger.LogError(" hero name prefab no exist !!!");
				return null;
			}
			modelGo.transform.parent = parent.transform;
			
			return modelGo;
		}

		

		public void ReleaseDragHeroRes(object[] args)
		{
			foreach (ResourceUnit res in dragHeroModels ) {
				JNDebugger.Debugger.Log(GameTools.GetArrStringToString(" tmp2.mPath ",res.mPath));
				// Unloads by the unit's AssetBundleName.
				ResourcesManager.Instance.unLoadResourceImmediate(res.AssetBundleName);
			}	
			dragHeroModels.Clear();
		}
		public void ReleaseStandGroundRes(object[] args)
		{
			// The null check and reset make a second call do nothing.
			if(dragHeroStandGround !=null)
			{
				ResourcesManager.Instance.unLoadResourceImmediate(dragHeroStandGround.mPath);
				dragHeroStandGround = null;
			}
		}

		public void ReleaseHeroRes(object[] args)
		{
			foreach (ResourceUnit res in hero_ab_units ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}	
			hero_ab_units.Clear ();
		}
		
		public void ReleaseHeroAnimRes(object[] args)
		{
			foreach (ResourceUnit res in heroAnimList ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}	
			heroAnimList.Clear ();
		}
		
		/// <summary>
		/// Like the individual release methods, this clears dragHeroModels, hero_ab_units and
		/// heroAnimList after unloading their units.
		/// </summary>
		public void Release(object[] args)
		{
			foreach (ResourceUnit res in dragHeroModels ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}	
			dragHeroModels.Clear();
			
			if(dragHeroStandGround !=null)
			{
				ResourcesManager.Instance.unLoadResourceImmediate(dragHeroStandGround.mPath);
				dragHeroStandGround = null;
			}
			
			foreach (ResourceUnit res in hero_ab_units ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}	
			hero_ab_units.Clear ();
		
			
			foreach (ResourceUnit res in heroAnimList ) {
				ResourcesManager.Instance.unLoadResourceImmediate(res.mPath);
			}
			heroAnimList.Clear ();

		}

		/// <summary>
		/// Returns true when mPath occurs in unitPath and is followed either by the end of the
		/// string or by a non-digit. Example: mPath ".../1" against ".../12" fails at every
		/// occurrence, while against ".../1.ab" it matches.
		/// </summary>
		private static bool MatchesHeroPath(string unitPath, string mPath)
		{
			int i = unitPath.IndexOf(mPath);
			while (i >= 0)
			{
				int end = i + mPath.Length;
				// A digit after the match means a longer id, so the scan continues from the next
				// position.
				if (end == unitPath.Length || !char.IsDigit(unitPath[end]))
					return true;
				i = unitPath.IndexOf(mPath, i + 1);
			}
			return false;
		}




	   
	
}
