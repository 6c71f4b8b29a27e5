/*
 * Pools and builds the draggable hero models used in the pre-battle deployment scene.
 * SpawnDragHeroModel creates a model for a friend's hero, an enemy hero or one of the player's
 * selected heroes; its own-hero branch uses a separate instantiation path and skips the shadow,
 * animation, name label and collider setup. PushDragHeroModel parks a model far above the scene
 * under this object, and PopDragHeroModel takes one back out by dbId and moves it to the origin.
 * Private helpers replace colliders and attach a coloured name label.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
using System;
using CyraNia.Resource;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 创建战场 拖拽出来的 物体对象 英雄 预制体
    /// </summary>
    public class dragHeroPool : UnityNormalSingleton<dragHeroPool>
    {
        /// <summary>
        /// Parked models, matched by dbId on both lookup and removal.
        /// </summary>
        public List<ReadyFightScene_DragHeroGrid> dragHeroModelPool = new List<ReadyFightScene_DragHeroGrid>();

        private void Awake()
        {
            this.name = "ready : dragHeroPool";
        }

        /// <summary>
        /// Returns the first model with this dbId without removing it from the pool, or null when
        /// there is none.
        /// </summary>
        public ReadyFightScene_DragHeroGrid HasHeroModel(long dbId)
        {
            foreach (ReadyFightScene_DragHeroGrid model in dragHeroModelPool)
            {
                if (model.dbId == dbId)
                {
                    return model;
                }
            }
            return null;
        }

        public ReadyFightScene_DragHeroGrid PopDragHeroModel(long dbId)
        {
            ReadyFightScene_DragHeroGrid retVal = dragHeroModelPool.Find(t => { return t.dbId == dbId; });
            if (retVal != null)
            {
                // The model is moved to the origin before it leaves the pool; the caller places it
                // afterwards.
                retVal.gameObject.transform.position = Vector3.zero;
                dragHeroModelPool.Remove(retVal);
                return retVal;
            }
            JNDebugger.Debugger.LogError(" 没有 武将 ? " + dbId);
            return null;
        }

        public bool PushDragHeroModel(ReadyFightScene_DragHeroGrid dragHeroModel)
        {
            if (!dragHeroModelPool.Contains(dragHeroModel))
            {
                dragHeroModelPool.Add(dragHeroModel);
                // Parks the model 10000 units up, out of view, and parents it under the pool
                // object.
                dragHeroModel.gameObject.transform.position = Vector3.up * 10000;
                dragHeroModel.transform.parent = this.transform;
                return true;
            }
            // A model already in the pool is not added twice; the call logs an error and returns
            // false.
            JNDebugger.Debugger.LogError("this ? ………………");
            return false;
        }

        /// <summary>
        /// args[0] depends on the flags: a long friend db id, an int enemy hero id, or otherwise a
        /// long db id of a selected hero. An unboxing cast throws if the boxed type differs.
        /// isFriend is tested first, so passing both flags takes the friend branch.
        /// </summary>
        public ReadyFightScene_DragHeroGrid SpawnDragHeroModel(bool isEnemy, bool isFriend, params object[] args)
        {
            // The top bar sprite is picked by isEnemy alone, so friend models get the same sprite
            // as own heroes.
            string txt_m_path = isEnemy ? "小血条" : "蓝色血条";

            Sprite m_sprite = GameTools.LoadSpriteByPtah(GameTools.GetArrStringToString(ResourcePath.Model.Hero.preTopPath, "/", txt_m_path), txt_m_path);
            #region 好友
            if (isFriend)
            {
                long friendDBId = (long)args[0];
                // The friend's record is fetched here for the hero id and fetched again below for
                // the quality.
                int friendHeroId = Singleton<FightModel>.Instance.GetFriendSoulId(friendDBId).soulId;
                //1.生成对象
                GameObject go = UnityEngine.Object.Instantiate(Singleton<HeroResUnitPool>.Instance.LoadDragHeroRes(friendHeroId).Asset) as GameObject;
                //2.标记 new GO name  很重要   交互判断要用到 /not use需要判断 替换单例dragHeroPool 中对象 /排查 bug 用到
                go.name = " isFriend " + friendDBId;
                //3.数据 转接
                ReadyFightScene_DragHeroGrid model = go.GetComponent<ReadyFightScene_DragHeroGrid>();
                var heroInfo = new ReadyFightModel.HeroInfo();
                heroInfo.heroId = friendHeroId;
                heroInfo.quality = Singleton<FightModel>.Instance.GetFriendSoulId(friendDBId).quality;
                model.heroInfo = heroInfo;
                model.isEnemy = false;
                model.isFriend = true;
                model.dbId = friendDBId;
                //4.添加原先的头部外显UI
                model.transform.Find("topHUD_bg/text").transform.GetComponent<SpriteRenderer>().sprite = m_sprite;
                // The same sprite and offset are applied in all three branches.
                model.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f, -0.030f, 0);

                //5.装载 HeroAnimatorMgr.cs 需要的携带数据
                var shadow = go.transform.FindChild("shadow");
                // The shadow child is hidden only when it exists.
                if (shadow)
                {
                    shadow.gameObject.SetActive(false);
                }
                var animMgr = go.GetComponent<HeroControl>().animatorMgr;
                // The animation model is added under the animator's parent, and its
                // SkeletonAnimation is handed to HeroAnimatorMgr so it drives that skeleton.
                model.heroAnimGameObject = Singleton<HeroResUnitPool>.Instance.AddHeroAnimModelGameObject(friendHeroId, animMgr.transform.parent.gameObject);
                var skeletonAnimation = model.heroAnimGameObject.GetComponent<SkeletonAnimation>();
                animMgr.transform.GetComponent<HeroAnimatorMgr>().skeletonAnimation = skeletonAnimation;
                //5.1.武将 名字
                var textName = SetHeroName(go, true, friendHeroId);
                if (textName)
                {
                    textName.SetActive(false);
                }
                //6.HeroControl.cs 点击需要  boxCollider / boxCollider2d
                AddBoxCollider(go);
                //show
                return model;
            }
            #endregion

            #region 敌人
            if (isEnemy)
            {
                // The enemy branch leaves dbId unset and fills only heroId in heroInfo, not
                // quality.
                int enemyHeroId = (int)args[0];
                //1.生成对象
                GameObject go = UnityEngine.Object.Instantiate(Singleton<HeroResUnitPool>.Instance.LoadDragHeroRes(enemyHeroId).Asset) as GameObject;
                //2.标记 new GO name  很重要   交互判断要用到 /not use需要判断 替换单例dragHeroPool 中对象 /排查 bug 用到
                go.name = " isEnemy " + enemyHeroId;
                //3.数据 转接
                ReadyFightScene_DragHeroGrid model = go.GetComponent<ReadyFightScene_DragHeroGrid>();
                var heroInfo = new ReadyFightModel.HeroInfo();
                heroInfo.heroId = enemyHeroId;
                model.heroInfo = heroInfo;
                model.isEnemy = true;
                model.isFriend = false;
                //4.添加原先的头部外显UI
                model.transform.Find("topHUD_bg/text").transform.GetComponent<SpriteRenderer>().sprite = m_sprite;
                model.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f, -0.030f, 0);

                //5.装载 HeroAnimatorMgr.cs 需要的携带数据
                var shadow = go.transform.FindChild("shadow");
                if (shadow)
                {
                    shadow.gameObject.SetActive(false);
                }
                var animMgr = go.GetComponent<HeroControl>().animatorMgr;
                model.heroAnimGameObject = Singleton<HeroResUnitPool>.Instance.AddHeroAnimModelGameObject(enemyHeroId, animMgr.transform.parent.gameObject);
                var skeletonAnimation = model.heroAnimGameObject.GetComponent<SkeletonAnimation>();
                animMgr.transform.GetComponent<HeroAnimatorMgr>().skeletonAnimation = skeletonAnimation;
                //5.1.武将 名字
                var textName = SetHeroName(go, false, enemyHeroId);
                if (textName)
                {
                    textName.SetActive(false);
                }
                //6.HeroControl.cs 点击需要  boxCollider / boxCollider2d
                AddBoxCollider(go);
                //show
                return model;
            }
            #endregion

            #region 玩家
            long dbId = (long)args[0];
            // The dictionary indexer throws KeyNotFoundException if dbId is not among the selected
            // heroes.
            var valueCell = GameMain.Instance.dataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];
            // Own heroes are created through ResourcesInstantiateManager instead of
            // Object.Instantiate.
            GameObject go2 = UnitySingleton<ResourcesInstantiateManager>.Instance.InstantiateDragHeroModel(valueCell.heroId, true, AppConst.ResourceInstantiateDestroyTimeType.Time_5);
            //2.标记 new GO name  很重要   交互判断要用到 /not use需要判断 替换单例dragHeroPool 中对象  / 排查 bug 用到
            go2.name = GameTools.GetArrStringToString(dbId.ToString(), ":", valueCell.heroId.ToString(), ":", valueCell.name);
            //3.数据 转接
            ReadyFightScene_DragHeroGrid model2 = go2.GetComponent<ReadyFightScene_DragHeroGrid>();
            model2.isEnemy = false;
            model2.isFriend = false;
            model2.dbId = dbId;
            model2.heroInfo = valueCell;
            //4.添加原先的头部外显UI
            model2.transform.Find("topHUD_bg/text").transform.GetComponent<SpriteRenderer>().sprite = m_sprite;
            model2.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f, -0.030f, 0);
            // Start is called directly so the model is initialised before it is returned.
            model2.Start();
            return model2;
            #endregion
        }

        //################################################################################################


        private void RemoveAllBoxColliderOr2D(GameObject go)
        {
            // The components are copied into lists first, and DestroyImmediate removes them at
            // once, so AddBoxCollider's new collider is the only one on the object.
            List<BoxCollider2D> boxColliders2d = go.GetComponents<BoxCollider2D>().ToList();
            for (int i = 0; i < boxColliders2d.Count; i++)
            {
                DestroyImmediate(boxColliders2d[i]);
            }

            List<BoxCollider> boxColliders = go.GetComponents<BoxCollider>().ToList();
            for (int i = 0; i < boxColliders.Count; i++)
            {
                DestroyImmediate(boxColliders[i]);
            }
        }

        private void AddBoxCollider(GameObject go)
        {
            RemoveAllBoxColliderOr2D(go);
            var heroControl = go.GetComponent<HeroControl>();
            if (heroControl)
            {
                // The collider's centre and size come from the hero's meta info; without a
                // HeroControl no collider is added and an error is logged.
                var boxCollider = go.AddComponent<BoxCollider>();
                boxCollider.center = heroControl.hero_Meta_Info.box3Center;
                boxCollider.size = heroControl.hero_Meta_Info.box3Size;
            }
            else
            {
                JNDebugger.Debugger.LogError(GameTools.GetArrStringToString(go.name, " no exist !!!"));
            }
        }

        private GameObject SetHeroName(GameObject parent, bool isLeft, int heroId)
        {
            // The side's name selects the label sprite path, for example preTopPath/Left.
            SideType curSide = isLeft ? SideType.Left : SideType.Right;
            ConfigHeroVo heroVo = Singleton<StaticDataPool>.Instance.configHeroPool.GetConfigHeroVo(heroId);

            var go = Singleton<HeroResUnitPool>.Instance.AddHeroNameGameObject(parent);
            var heroControl = parent.GetComponent<HeroControl>();
            if (heroControl)
            {
                var hero_Meta = heroControl.hero_Meta_Info;
                if (hero_Meta != null)
                {
                    //避免超出界面
                    go.transform.localPosition = hero_Meta.localTopNameLablelPos;
                    // Position and scale come from the hero's meta info only when both HeroControl
                    // and that info exist.
                    go.transform.localScale = hero_Meta.localTopNameLablelScale;
                }
            }
            go.GetComponent<SpriteRenderer>().sprite = UnitySingleton<ResourcesManager>.Instance.loadImmediate(GameTools.GetArrStringToString(ResourcePath.Model.Hero.preTopPath, "/", curSide.ToString()), ResourceType.ASSET).Asset as Sprite;
            var child = go.transform.Find("text_name");
            // Returns null when the text child or TextMesh is missing; callers check the result
            // before hiding it.
            if (!child)
            {
                JNDebugger.Debugger.LogError(GameTools.GetArrStringToString(go.name, " no have child -->> text_name !!!"));
                return null;
            }
            TextMesh textMesh = child.GetComponent<TextMesh>();
            if (!textMesh)
            {
                JNDebugger.Debugger.LogError(GameTools.GetArrStringToString(child.name, " no have component -->> TextMesh !!!"));
                return null;
            }
            //show
            Color ezColor = new Color(255 / 255f, 150 / 255f, 0 / 255f, 255 / 255f);
            Color normalColor = new Color(0 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);
            textMesh.text = heroVo.name;
            textMesh.color = isLeft ? normalColor : ezColor;

            return go;
        }
    }
}
