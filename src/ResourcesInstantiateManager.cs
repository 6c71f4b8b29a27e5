/*
 * Keeps a cache of hero model instances under this manager, keyed by hero id and side, so that
 * repeated requests reuse one scene object instead of instantiating the prefab again.
 * InstantiateModel prepares an entry for battle display with a 2D box collider, a visible shadow
 * and name HUD, while InstantiateDragHeroModel prepares the same kind of entry for dragging with a
 * 3D box collider and hidden shadow and name HUD. Both store an InstantiateData record with a
 * destroy-time type and a timestamp that is refreshed on every reuse. DestoryTimeInstantiateModel
 * later queues expired entries for Release through caller-owned callback lists and parks the
 * remaining ones far off screen. ClearAll, also run from OnDestroy, destroys every cached
 * instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using DG.Tweening;
using JNDebugger;
using CyraNia.Resource;
using com.lorlatra.battlemodule;

/// <summary>
/// 英雄模型/召唤物模型 资源预实例化管理类，超过销毁时间的实例会被释放
/// </summary>
internal class ResourcesInstantiateManager : UnitySingleton<ResourcesInstantiateManager> {

	/// <summary>
	/// 英雄预制体下的graphic下的BoneFollow脚本的所有的孩子的名字
	/// </summary>
	[HeaderAttribute("英雄预制体下的graphic下的BoneFollow脚本的所有的孩子的名字")]
	public string[] strAttakeNames = new string[] { "normalAttack1socket1", "normalAttack2socket1",
		"normalAttack2socket2", "skill1socket1", "skill2socket1", "skill3socket1", "normalAttack1socket2" };

	/// <summary>
	/// 头顶名称Label颜色
	/// </summary>
	public Color leftNameLabelColor = new Color(255f/255f,132f/255f,0f/255f,1f);
	/// <summary>
	/// The colour components are written as 0-255 values divided by 255 to get Unity's 0-1 range.
	/// SetHeroName gives this colour to left-side heroes and leftNameLabelColor to right-side
	/// heroes.
	/// </summary>
	public Color rightNameLabelColor = new Color(0f/255f,198f/255f,255f/255f,1f);
	
	/// <summary>
	/// 当前已经实例化的资源数据字典
	/// </summary>
	public Dictionary<string, InstantiateData> mDictionaryResourcesInstantiate = new Dictionary<string, InstantiateData>();

	/// <summary>
	/// These are lifetimes in seconds, because they are compared against differences of Time.time:
	/// 5 * 60 = 300 and 10 * 60 = 600.
	/// </summary>
	private const int nTime5 = 5 * 60;
	private const int nTime10 = 10 * 60;

	public ResourcesInstantiateManager(){
	}
	
	/// <summary>
	/// Unity calls this when the manager object is destroyed, so cached instances do not outlive
	/// it.
	/// </summary>
	public void OnDestroy(){
		ClearAll();
	}
	
	/// <summary>
	/// 清空全部
	/// </summary>
	public void ClearAll(){
		// The loop only reads entries, and the dictionary is emptied after it, because removing
		// keys during a foreach over Keys would throw.
		foreach( string key in mDictionaryResourcesInstantiate.Keys){
			InstantiateData data = mDictionaryResourcesInstantiate[key];
			NGUITools.Destroy(data.obj);
		}
		mDictionaryResourcesInstantiate.Clear();
	}

	/// <summary>
	/// 英雄模型预实例化
	/// </summary>
	/// <returns>The instantiate model.</returns>
	/// <param name="heroId">Config hero vo id.</param>
	/// <param name="isLeft">是否是左边英雄</param>
	public GameObject InstantiateModel(int heroId, bool isLeft,
	                                   AppConst.ResourceInstantiateDestroyTimeType timeTyep){
		// The cache key is built from the model path prefix, "/", the id and the side; for
		// example, heroId 1001 with isLeft true gives the parts prePath, "/", "1001", "True".
		// InstantiateDragHeroModel builds keys the same way, so an entry stored by either method
		// is found by both.
		string strLabel = GameTools.GetArrStringToString(new string[]{ResourcePath.Model.Hero.prePath, "/", 
													heroId.ToString(), isLeft.ToString()});

		/** 复用已实例化的对象 */
		if (mDictionaryResourcesInstantiate.ContainsKey(strLabel)){
			// Refreshing the timestamp on reuse means expiry in DestoryTimeInstantiateModel counts
			// from the last request, not from the first instantiation.
			mDictionaryResourcesInstantiate[strLabel].fCreateTime = Time.time;
			mDictionaryResourcesInstantiate[strLabel].modelType = AppConst.ResourceInstantiateModleType.Hero;
			HeroControl hero = mDictionaryResourcesInstantiate[strLabel].obj.transform.GetComponent<HeroControl> ();
			if (hero) {
				//此函数先被调用
				hero.BaseRestHeroControl ();
				hero.RestHeroControl ();
				hero.layerMgr.ResetRenderOrder();
			}
			Transform heroShadow = hero.transform.FindChild ("shadow");
			if (heroShadow) {
				heroShadow.gameObject.SetActive (true);
			}
			Transform heroTopsign = hero.transform.FindChild ("top_sign");
			if (heroTopsign) {
				heroTopsign.gameObject.SetActive (false);
			}
			Transform topHudBg = hero.transform.FindChild("topHUD_bg");
			if(topHudBg){
				topHudBg.gameObject.SetActive(true);
				SpriteRenderer[] sprites = topHudBg.GetComponentsInChildren<SpriteRenderer>();
				for (int i = 0; sprites != null && i < sprites.Length; i++) {
					SpriteRenderer sr = sprites[i];
					// Only alpha is set to 0, so the HUD background sprites keep their colour but
					// start fully transparent.
					sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 0);
				}
			}

			// A cached entry may have no name HUD yet, for example when SetHeroName returned null
			// earlier, so one is created on demand before it is shown.
			if(!mDictionaryResourcesInstantiate[strLabel].nameObj){
				mDictionaryResourcesInstantiate[strLabel].nameObj 
					= SetHeroName(hero.transform.gameObject, isLeft, heroId);
				mDictionaryResourcesInstantiate[strLabel].nameObj.SetActive(true);
			}else{
				mDictionaryResourcesInstantiate[strLabel].nameObj.SetActive(true);
			}
			// Turning the layer manager off and then on runs its OnDisable and OnEnable callbacks
			// again on the reused instance.
			mDictionaryResourcesInstantiate[strLabel].obj.GetComponent<CFX_LayerMgr>().enabled = false;
			mDictionaryResourcesInstantiate[strLabel].obj.GetComponent<CFX_LayerMgr>().enabled = true;
			AddBoxCollider2D(mDictionaryResourcesInstantiate[strLabel].obj);
			return mDictionaryResourcesInstantiate[strLabel].obj;
		}
		// On a cache miss, the hero prefab is loaded from the pool and a new copy is instantiated.
		// Parenting it under this manager keeps it under the object whose OnDestroy clears the
		// cache.
		ResourceUnit unit = Singleton<HeroResUnitPool>.Instance.LoadHeroRes(heroId);
		GameObject tempHeroObj = UnityEngine.Object.Instantiate(unit.Asset) as GameObject;
		// 将当前头像对象设置父物体
		tempHeroObj.transform.parent = this.transform;

		/** 记录此英雄实例化的数据，方便之后的使用 */
		InstantiateData data = new InstantiateData ();
		data.modelType = AppConst.ResourceInstantiateModleType.Hero;
		data.obj = tempHeroObj;
		data.timeTyep = timeTyep;
		data.fCreateTime = Time.time;
		if(!data.nameObj){
			data.nameObj = SetHeroName(tempHeroObj, isLeft, heroId);
			data.nameObj.SetActive(true);
		}else{
			data.nameObj.SetActive(true);
		}

		Transform shadow = tempHeroObj.transform.FindChild ("shadow");
		if (shadow) {
			shadow.gameObject.SetActive (true);
		}
		Transform topsign = tempHeroObj.transform.FindChild ("top_sign");
		if (topsign) {
			topsign.gameObject.SetActive (false);
		}

		//添加额外数据
		AnimatorMgr animMgr = tempHeroObj.GetComponent<HeroControl> ().animatorMgr;
		// The prefab is expected to carry HeroControl and ReadyFightScene_DragHeroGrid. The
		// animation model is created under the parent of the animator manager, and its
		// SkeletonAnimation is then wired into every consumer.
		ReadyFightScene_DragHeroGrid dragHeroGridItem = tempHeroObj.GetComponent<ReadyFightScene_DragHeroGrid> ();
		//注意：隐藏的，heroAnimGameObject 动作模型实例化
		dragHeroGridItem.heroAnimGameObject = Singleton<HeroResUnitPool> .Instance.AddHeroAnimModelGameObject (heroId,animMgr.transform.parent.gameObject);
		
		//调整数据
		SkeletonAnimation skeletonAnimation = dragHeroGridItem.heroAnimGameObject.GetComponent<SkeletonAnimation> ();
		animMgr.transform.GetComponent<HeroAnimatorMgr>().skeletonAnimation = skeletonAnimation;
		// The beAttackedPos follower is required here, and Find would return null without it. The
		// socket followers listed in strAttakeNames are optional, because SetBoneFollowerOfGraphic
		// skips any that are missing.
		BoneFollower be = animMgr.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
		be.skeletonRenderer = skeletonAnimation;
		for (int i = 0; i < strAttakeNames.Length; i++) {
			SetBoneFollowerOfGraphic(strAttakeNames[i],skeletonAnimation,animMgr.transform.parent);
		}

		tempHeroObj.GetComponent<CFX_LayerMgr>().enabled = false;
		tempHeroObj.GetComponent<CFX_LayerMgr>().enabled = true;
		// A new instance gets SetInitRenderOrder, while a reused one gets ResetRenderOrder in the
		// branch above.
		tempHeroObj.GetComponent<CFX_LayerMgr>().SetInitRenderOrder();
		AddBoxCollider2D(tempHeroObj);
		// The entry is stored only after setup, and the ContainsKey check above keeps Add from
		// meeting a duplicate key.
		mDictionaryResourcesInstantiate.Add (strLabel, data);
		return tempHeroObj;
	}

	/// <summary>
	/// 移除Boxcollider或者Collider2D
	/// </summary>
	/// <param name="go">Go.</param>
	private void RemoveAllBoxColliderOr2D(GameObject go)
	{
		// The components are copied into a list before any of them is destroyed. DestroyImmediate
		// removes them at once, so by the time the method returns, the collider added by the
		// caller is the only box collider on the object.
		List<BoxCollider2D> boxcollider2Ds = go.GetComponents<BoxCollider2D> ().ToList ();
		for (int i= 0; i< boxcollider2Ds.Count; i++) 
		{
			DestroyImmediate(boxcollider2Ds[i]);
		}
		List<BoxCollider> boxcolliders = go.GetComponents<BoxCollider> ().ToList ();
		for (int i = 0; i < boxcolliders.Count; i++) 
		{
			DestroyImmediate(boxcolliders[i]);
		}
	}
	
	/// <summary>
	/// 添加BoxCollider2D
	/// </summary>
	/// <param name="go">Go.</param>
	private void AddBoxCollider2D(GameObject go)
	{
		// Both 2D and 3D boxes are cleared first, so switching one instance between hero and drag
		// modes does not leave the other mode's collider behind.
		RemoveAllBoxColliderOr2D (go);
		HeroControl hero = go.GetComponent<HeroControl> ();
		if (hero) {
			BoxCollider2D box = go.AddComponent<BoxCollider2D> ();
			// The collider size and offset come from the hero's meta info and not from renderer
			// bounds.
			box.center = hero .hero_Meta_Info.boxCenter;
			box.size = hero .hero_Meta_Info.boxSize;
		} else {
			Debugger.LogError(GameTools.GetArrStringToString(new string[]{go.name," no exist !!!"}));
		}
	}

	/// <summary>
	/// 添加Boundbox3
	/// </summary>
	/// <param name="go">Go.</param>
	private void AddBoxCollider(GameObject go)
	{
		// Drag mode uses the 3D box values box3Center and box3Size instead of the 2D ones.
		RemoveAllBoxColliderOr2D (go);
		HeroControl hero = go.GetComponent<HeroControl> ();
		if (hero) {
			BoxCollider box = go.AddComponent<BoxCollider> ();
			box.center = hero.hero_Meta_Info.box3Center;
			box.size = hero.hero_Meta_Info.box3Size;
		} else {
			Debugger.LogError(GameTools.GetArrStringToString(new string[]{go.name," no exist !!!"}));
		}
	}

	private void SetBoneFollowerOfGraphic(string childName, SkeletonAnimation skeletonAnimation,Transform parent){
		Transform childTransform = parent.Find(childName);
		// A missing socket child or a missing BoneFollower is skipped without logging, so prefabs
		// may define only some of the names in strAttakeNames.
		if (!childTransform || !childTransform.gameObject) {
			return;
		}
		BoneFollower boneFollower = childTransform.GetComponent<BoneFollower>();
		if (!boneFollower) {
			return;
		}
		boneFollower.skeletonRenderer = skeletonAnimation;
	}

	/// <summary>
	///  给英雄设置HeadHud 和名字
	/// </summary>
	/// <param name="parent"></param>
	/// <param name="isleft"></param>
	private GameObject SetHeroName (GameObject parent,bool isleft,int heroId)
	{
		// The side chooses both the HUD background asset, whose path ends in "Left" or "Right",
		// and the name colour.
		SideType aSide = isleft ? SideType.Left : SideType.Right;
		ConfigHeroVo   hero = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo (heroId);
		GameObject topHUDBgObj =   Singleton<HeroResUnitPool> .Instance.AddHeroNameGameObject(parent);
		HeroControl baseHeroControl = parent.GetComponent<HeroControl>();

		Hero_Meta_Info hero_meta_info;
		// Without HeroControl or meta info, the HUD keeps whatever position and scale
		// AddHeroNameGameObject gave it.
		if (baseHeroControl) {
			hero_meta_info = baseHeroControl.hero_Meta_Info;
			if (hero_meta_info!= null) {
				topHUDBgObj.transform.localPosition  = hero_meta_info.localTopNameLablelPos;
				topHUDBgObj.transform.localScale  = hero_meta_info.localTopNameLablelScale;
			}
		}

		//设置英雄血条
		ResourceUnit ru = UnitySingleton<ResourcesManager>.Instance.loadImmediate(GameTools.GetArrStringToString(new string[]{ResourcePath.Model.Hero.preTopPath,"/"
		                                                                                   ,aSide.ToString()}), ResourceType.ASSET);
		// If the asset does not load as a Sprite, it is loaded again as a texture and wrapped in a
		// sprite built at runtime.
		Sprite sprite = ru.Asset as Sprite;
		if (!sprite) {
			Texture2D tex2D= UnitySingleton<ResourcesManager>.Instance.loadImmediate(GameTools.GetArrStringToString(new string[]{ResourcePath.Model.Hero.preTopPath,"/"
			                                                                                  ,aSide.ToString()}), ResourceType.Sprite).Asset as Texture2D;
			// The rect covers the whole texture and the pivot (0.5, 0) is bottom-centre; for a
			// 128x32 texture, that is Rect(0, 0, 128, 32) anchored at its bottom middle.
			sprite = Sprite.Create(tex2D,new Rect(0, 0, tex2D.width, tex2D.height),new Vector2(0.5f,0.0f));
			sprite.name = aSide.ToString();	
		}
		topHUDBgObj.GetComponent <SpriteRenderer>().sprite = sprite;
		Transform topName =	topHUDBgObj.transform.Find("text_name");
		// A null return means no HUD was built, and callers call SetActive on whatever is
		// returned.
		if (!topName) {
			Debugger.LogError(GameTools.GetArrStringToString(new string[]{topHUDBgObj.name," no have child -->> text_name !!!"}));
			return null;
		}
		TextMesh tm = topName.GetComponent<TextMesh>();
		if (!tm) {
			Debugger.LogError(GameTools.GetArrStringToString(new string[]{topName.name," no have component -->> TextMesh !!!"}));
			return null;
		}
		tm.text =  hero.name;
		// Because of the negation, left heroes get rightNameLabelColor and right heroes get
		// leftNameLabelColor.
		tm.color = !isleft ? leftNameLabelColor : rightNameLabelColor; 
		return topHUDBgObj;
	}

	/// <summary>Loads the prefab at path at once and makes an instance of it under this manager.</summary>
	public GameObject SyncLoadIntantiate(string path){
		return GameTools.AddChildInitialize(this.gameObject, path);
	}

	/// <summary>
	/// 拖拽头像预制体预实例化
	/// </summary>
	public void InstantiateDragHeroModel(object[] args){
		// Callback form for the object[] argument list: args[0] must be a boxed int, args[1] a
		// boxed bool and args[2] a boxed int of the time type, or the casts throw
		// InvalidCastException. The created GameObject is discarded.
		InstantiateDragHeroModel ((int)args [0], (bool)args [1],
		                          (AppConst.ResourceInstantiateDestroyTimeType)(int)args [2]);
	}


	/// <summary>
	/// 拖拽头像预制体预实例化
	/// </summary>
	public GameObject InstantiateDragHeroModel(int heroId, bool isLeft,
	                                           AppConst.ResourceInstantiateDestroyTimeType timeTyep){
		string strLabel = GameTools.GetArrStringToString(new string[]{ResourcePath.Model.Hero.prePath, "/", 
			heroId.ToString(), isLeft.ToString()});
		
		/** 复用英雄的实例化 */
		if (mDictionaryResourcesInstantiate.ContainsKey(strLabel))
		{
			// Reuse in drag mode marks the entry as DragHero, so the next expiry pass resets it
			// through the drag branch.
			mDictionaryResourcesInstantiate[strLabel].fCreateTime = Time.time;
			mDictionaryResourcesInstantiate[strLabel].modelType = AppConst.ResourceInstantiateModleType.DragHero;
			HeroControl hero = mDictionaryResourcesInstantiate[strLabel].obj.transform.GetComponent<HeroControl> ();
			if (hero) {
				hero.RestHeroControl();
				hero.layerMgr.ResetRenderOrder();
			}
			GameObject dragHero = mDictionaryResourcesInstantiate[strLabel].obj;
			Transform graphic = dragHero.transform.FindChild ("graphic");
			if(graphic){
				//重置拖拽模型的朝向
				graphic.localRotation = new Quaternion(0, 0,0,0);
			}
			Transform topsign = dragHero.transform.FindChild ("top_sign");
			if (topsign) {
				topsign.gameObject.SetActive(false);
			}
			Transform shadow = dragHero.transform.FindChild ("shadow");
			if (shadow) {
				shadow.gameObject.SetActive (false);
			}

			// In drag mode the name HUD is kept but hidden, and it is created first if the entry
			// has none.
			if(mDictionaryResourcesInstantiate[strLabel].nameObj){
				mDictionaryResourcesInstantiate[strLabel].nameObj.SetActive(false);
			}else{
				mDictionaryResourcesInstantiate[strLabel].nameObj 
					= SetHeroName(dragHero, isLeft, heroId);
				mDictionaryResourcesInstantiate[strLabel].nameObj.SetActive(false);
			}
			mDictionaryResourcesInstantiate[strLabel].obj.GetComponent<CFX_LayerMgr>().enabled = false;
			mDictionaryResourcesInstantiate[strLabel].obj.GetComponent<CFX_LayerMgr>().enabled = true;
			// The 3D collider replaces any 2D collider left from an earlier battle-mode request
			// for the same key.
			AddBoxCollider(mDictionaryResourcesInstantiate[strLabel].obj);
			return mDictionaryResourcesInstantiate[strLabel].obj;
		}

		ResourceUnit unit;
		GameObject tempHeroObj;
		// Drag mode loads its prefab through LoadDragHeroRes, and it hides the shadow, which
		// battle mode shows.
		unit = Singleton<HeroResUnitPool>.Instance.LoadDragHeroRes(heroId);
		tempHeroObj = UnityEngine.Object.Instantiate(unit.Asset) as GameObject;
		// 将当前对象设置父物体
		tempHeroObj.transform.parent = this.transform;

		Transform t_shadow = tempHeroObj.transform.FindChild ("shadow");
		if (t_shadow) {
			t_shadow.gameObject.SetActive(false);
		}

		Transform topSign = tempHeroObj.transform.FindChild ("top_sign");
		if (topSign) {
			topSign.gameObject.SetActive(false);
		}

		//添加额外数据
		ReadyFightScene_DragHeroGrid dragHeroGridItem = tempHeroObj.GetComponent<ReadyFightScene_DragHeroGrid> ();
		AnimatorMgr animMgr = tempHeroObj.GetComponent<HeroControl> ().animatorMgr;
		//注意：隐藏的，heroAnimGameObject 动作模型实例化
		dragHeroGridItem.heroAnimGameObject = Singleton<HeroResUnitPool> .Instance.AddHeroAnimModelGameObject (heroId, animMgr.transform.parent.gameObject);
		//调整数据
		SkeletonAnimation skeletonAnimation = dragHeroGridItem.heroAnimGameObject.GetComponent<SkeletonAnimation> ();
		animMgr.transform.GetComponent<HeroAnimatorMgr>().skeletonAnimation = skeletonAnimation;
		// 存储信息
		InstantiateData data = new InstantiateData ();
		data.modelType = AppConst.ResourceInstantiateModleType.DragHero;
		data.obj = tempHeroObj;
		data.timeTyep = timeTyep;
		data.fCreateTime = Time.time;
		// A fresh InstantiateData starts with no nameObj, so on this path the HUD is created and
		// then hidden.
		if(data.nameObj){
			data.nameObj.SetActive(false);
		}else{
			data.nameObj = SetHeroName(tempHeroObj, isLeft, heroId);
			data.nameObj.SetActive(false);
		}

		//调整数据
		BoneFollower be = animMgr.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
		be.skeletonRenderer = skeletonAnimation;
		for (int i = 0; i < strAttakeNames.Length; i++) {
			SetBoneFollowerOfGraphic(strAttakeNames[i],skeletonAnimation,animMgr.transform.parent);
		}
		tempHeroObj.GetComponent<CFX_LayerMgr>().enabled = false;
		tempHeroObj.GetComponent<CFX_LayerMgr>().enabled = true;
		tempHeroObj.GetComponent<CFX_LayerMgr>().SetInitRenderOrder();
		AddBoxCollider(tempHeroObj);
		mDictionaryResourcesInstantiate.Add (strLabel, data);
		return tempHeroObj;
	}



	/// <summary>
	/// 释放Model
	/// </summary>
	/// <param name="args">Arguments.</param>
	public void Release(object[] args){
		// The instance is destroyed only here, when the caller invokes the queued callback. The
		// cache entry was already removed when it was queued.
		NGUITools.Destroy (args[0] as GameObject);
	}



	/// <summary>
	/// 销毁实例化超过销毁时间的Model
	/// </summary>
	public void DestoryTimeInstantiateModel(List<CallbackArg> request, List<object[]> request_arg){
		// Expired keys are collected and removed after the loop, because the dictionary cannot
		// change while it is being enumerated.
		List<string> tempStr = new List<string>();
		foreach (string key in mDictionaryResourcesInstantiate.Keys) {
			InstantiateData data = mDictionaryResourcesInstantiate[key];
			// Entries whose time type is neither Time_5 nor Time_10 are never released and never
			// reset here.
			switch(data.timeTyep){
			case AppConst.ResourceInstantiateDestroyTimeType.Time_5:
				// Worked case: an entry last requested at Time.time 100 with Time_5 is queued at
				// 400 or later, since 400 - 100 = 300 is at least nTime5. At 399 it is reset
				// instead.
				if (Time.time - data.fCreateTime >= nTime5){ //5分钟
					//销毁实例化对象
					request.Add(Release);
					// Each callback in request is paired by index with its argument array in
					// request_arg, so both lists must be appended together.
					request_arg.Add(new object[]{data.obj});
					tempStr.Add(key);
				}else{
					SetModelInitializeData(data);
				}
				break;
			case AppConst.ResourceInstantiateDestroyTimeType.Time_10:
				if (Time.time - data.fCreateTime >= nTime10){ //10分钟
					//销毁实例化对象
					request.Add(Release);
					request_arg.Add(new object[]{data.obj});
					tempStr.Add(key);
				}else{
					SetModelInitializeData(data);
				}
				break;
			}
		}
		for (int i = 0; i < tempStr.Count; i++) {
			mDictionaryResourcesInstantiate.Remove(tempStr[i]);
		}
	}

	/// <summary>
	/// 未销毁模型 初始化数据
	/// </summary>
	/// <param name="data">Data.</param>
	private void SetModelInitializeData(InstantiateData data){
		// Models that survive the pass are parked 10000 units up instead of being deactivated,
		// which keeps them out of view until the next reuse repositions them.
		switch(data.modelType){
		case AppConst.ResourceInstantiateModleType.Hero:
			HeroControl hero = data.obj.transform.GetComponent<HeroControl>();
			if(hero){
				hero.RestHeroControl();
			}
			data.obj.transform.position = Vector3.up * 10000;
			break;
		case AppConst.ResourceInstantiateModleType.DragHero:
			data.obj.transform.position = Vector3.up * 10000;
			ReadyFightScene_DragHeroGrid dragHero = data.obj.GetComponent<ReadyFightScene_DragHeroGrid>();
			// Drag models clear their HUD and sign through their own grid component, and the
			// prefab is expected to carry it.
			dragHero.ClearHudAndSign();
			break;
		}
	}
	
	/// <summary>
	/// 实例化资源的信息数据
	/// </summary>
	public class InstantiateData{	
		/// <summary>
		/// 实例化后的游戏体
		/// </summary>
		public GameObject obj;
		
		/// <summary>
		/// 资源实例化后销毁的时间类型
		/// </summary>
		public AppConst.ResourceInstantiateDestroyTimeType timeTyep;
		
		/// <summary>
		/// 创建时间
		/// </summary>
		public float fCreateTime;

		/// <summary>
		/// 血条和名字
		/// </summary>
		public GameObject nameObj;

		/// <summary>
		/// 模型的类型
		/// </summary>
		public AppConst.ResourceInstantiateModleType modelType;
	}
	
	
}
