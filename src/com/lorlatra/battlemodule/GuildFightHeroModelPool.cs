/*
 * Builds and stores battle-ready hero models for the guild fight. SpawnDragHeroModel instantiates
 * a hero prefab, strips the preparation-scene scripts, attaches GuildFightHeroModel and
 * GuildFightHeroAnimationMgr, binds the spawned skeleton to the hit and attack bone followers,
 * then adds the overhead HUD and a BoxCollider2D. Spawning does not register the model:
 * PushDragHeroModel stores it in dragHeroModelPool by dbId and parks it under the pool, after
 * which HasHeroModel and PopDragHeroModel look it up. Neither lookup removes the entry, so a
 * pushed model stays pooled and each dbId keeps the first model pushed for it.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System.Linq;
using com.torlebex.xxjn.proto;
using CyraNia.Resource;
using JNDebugger;
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 攻防战机娘模型池
    /// </summary>
    public class GuildFightHeroModelPool : UnityNormalSingleton<GuildFightHeroModelPool>
    {
        /// <summary>
        /// Keyed by hero dbId; entries are added only by PushDragHeroModel and never removed in
        /// this class.
        /// </summary>
        public Dictionary<long, GuildFightHeroModel> dragHeroModelPool = new Dictionary<long, GuildFightHeroModel>();

        /// <summary>
        /// Child names under the hero's graphic transform whose BoneFollower is rebound to the
        /// spawned skeleton; a name with no matching child or no follower is skipped.
        /// </summary>
        [Header("英雄预制体下的graphic下的BoneFollow脚本的所有的孩子的名字")]  

        //战斗时隐藏武将需要激活的Bonefollower脚本
        public string[] strAttakeNames = new string[]{
            "normalAttack1socket1",
            "normalAttack2socket1",
            "normalAttack2socket2",
            "skill1socket1",
            "skill2socket1",
            "skill3socket1",
            "normalAttack1socket2"};

        void Awake()
        {
            // Renames the singleton's object, which also becomes the parent of every pushed model.
            this.name = "guildFight : HeroPool";
        }

        /// <summary>
        /// 获取一个武将实体，注意不一定有
        /// </summary>
        /// <param name="dbId"></param>
        /// <returns></returns>
        public GuildFightHeroModel HasHeroModel(long dbId)
        {
            // Returns null on a miss without logging; PopDragHeroModel does the same lookup but
            // logs an error.
            if (dragHeroModelPool.ContainsKey(dbId))
            {
                return dragHeroModelPool[dbId];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 获取一个武将实体 
        /// <====注意是 武将 职员
        /// </summary>
        /// <param name="dbId"></param>
        /// <returns></returns>
        public GuildFightHeroModel PopDragHeroModel(long dbId)
        {
            // The model stays in the pool, so two pops for one dbId return the same instance.
            if (dragHeroModelPool.ContainsKey(dbId))
            {
                return dragHeroModelPool[dbId];
            }
            else
            {
                Debugger.LogError(" 没有 武将 ? " + dbId);
                return null;
            }

        }
        /// <summary>
        /// 放回武将模型
        /// </summary>
        /// <param name="dragHeroModel"></param>
        /// <returns></returns>
        public bool PushDragHeroModel(GuildFightHeroModel dragHeroModel)
        {
            // The first model pushed for a dbId is kept; pushing another with the same dbId still
            // moves that object but leaves the stored entry unchanged.
            if (!dragHeroModelPool.ContainsKey(dragHeroModel.dbId))
            {
                dragHeroModelPool[dragHeroModel.dbId] = dragHeroModel;
            }

            // Parks the model at (0, 10000, 0) under the pool object until it is used again.
            dragHeroModel.gameObject.transform.position = Vector3.up * 10000;
            dragHeroModel.transform.parent = transform;

            return true;
        }

        /// <summary>
        /// 获取一个武将实体
        /// </summary>
        /// <param name="isEnemy">是否来自对手</param>
        /// <param name="soulDbId">机娘DBId</param>
        /// <returns>武将战场挂载控制脚本</returns>
        public GuildFightHeroModel SpawnDragHeroModel(bool isEnemy, long soulDbId)
        {
            // Heroes found in DataPool.herosDic take this branch: data always comes from
            // attakeWarSouls, isEnemy is ignored and set to false, the object is named
            // dbId:sid:name, HeroAnimatorMgr is removed and heroModel.Start runs here. Other
            // heroes take the else branch, which reads defWarSouls for enemies.
            if (Singleton<DataPool>.Instance.herosDic.ContainsKey(soulDbId))
            {
                if (!Singleton<GuildModel>.Instance.attakeWarSouls.ContainsKey(soulDbId) || Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId] == null)
                {
                    Debugger.LogError("攻击机娘列表里没有" + soulDbId.ToString());
                }
                WarSoul warSoul = Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId];
                ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(warSoul.sid);

                CyraNia.Resource.ResourceUnit resUnit = Singleton<HeroResUnitPool>.Instance.LoadHeroRes(heroVo.id);
                GameObject goHeroModel = Instantiate(resUnit.Asset) as GameObject;
                if (goHeroModel == null)
                {
                    Debugger.LogError("获得模型资源错误！模型资源id为" + heroVo.id + "资源路径为" + resUnit.Asset);
                }
                goHeroModel.name = GameTools.GetArrStringToString(new string[]{soulDbId.ToString(),":",warSoul.sid.ToString(),":",heroVo.name});

                //移除拖拽上场控制脚本组件
                ReadyFightScene_DragHeroGrid readyFightScene_DragHeroGird = goHeroModel.GetComponent<ReadyFightScene_DragHeroGrid>();
                if (readyFightScene_DragHeroGird != null)
                {
                    // Destroy is deferred to the end of the frame, so these components stay
                    // attached for the rest of this method; AddBoxCollider2D relies on that to
                    // read HeroControl.
                    Destroy(readyFightScene_DragHeroGird);
                }
                HeroControl heroControl = goHeroModel.GetComponent<HeroControl>();
                if (heroControl != null)
                {
                    Destroy(heroControl);
                }

                //添加战斗时模型脚本组件
                GuildFightHeroModel heroModel = goHeroModel.GetComponent<GuildFightHeroModel>();
                if (heroModel == null)
                {
                    goHeroModel.AddComponent<GuildFightHeroModel>();
                    heroModel = goHeroModel.GetComponent<GuildFightHeroModel>();
                }
                //移除闪现控制脚本组件
                HeroAnimatorMgr heroAnimatorMgr = heroModel.transform.Find("graphic/renderer").GetComponent<HeroAnimatorMgr>();
                if (heroAnimatorMgr != null)
                {
                    Destroy(heroAnimatorMgr);
                }
                //添加战斗时动画控制脚本组件
                GuildFightHeroAnimationMgr heroAnimationMgr = heroModel.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();

                if (heroAnimationMgr == null)
                {
                    heroModel.transform.Find("graphic/renderer").gameObject.AddComponent<GuildFightHeroAnimationMgr>();
                    heroAnimationMgr = heroModel.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();
                }
                //设置战斗机娘模型
                GameObject heroModelGameObject = Singleton<HeroResUnitPool>.Instance.AddHeroAnimModelGameObject(heroVo.id, heroAnimationMgr.gameObject);
                heroModel.heroAnimGameObject = heroModelGameObject;
                SkeletonAnimation skeletonAnimation = heroModelGameObject.GetComponent<SkeletonAnimation>();
                heroAnimationMgr.skeletonAnimation = skeletonAnimation;
                heroAnimationMgr.owner = heroModel;
                heroModel.transform.position = new Vector3(1000, 0, 0);
                heroModel.animationMgr = heroAnimationMgr;
                heroModel.isEnemy = false;
                heroModel.dbId = soulDbId;
                heroModel.roleId = Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId].role_id;
                heroModel.heroInfo = warSoul;
                heroModel.heroVo = heroVo;
                addGuildFightHeroHud(heroModel);
                // Start is called directly only for heroes in herosDic, after all model fields are
                // set.
                heroModel.Start();

                //设置战斗攻击特效骨骼
                BoneFollower bf;
                //管理被攻击位置的Follower！ 此处并不是武将的自身模型  而是攻击位置的 模型 所以用皮肤外层的Renderer
                bf = heroAnimationMgr.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
                bf.skeletonRenderer = skeletonAnimation;
                // Rebinds each listed attack socket under graphic to the new skeleton so attack
                // effects follow its bones.
                for (int i = 0; i < strAttakeNames.Length; i++)
                {
                    SetBoneFollowerOfGraphic(strAttakeNames[i], skeletonAnimation, heroAnimationMgr.transform.parent);
                }
                // Toggling enabled runs CFX_LayerMgr's OnDisable and OnEnable, if it defines them,
                // after the new skeleton model is in place.
                goHeroModel.GetComponent<CFX_LayerMgr>().enabled = false;
                goHeroModel.GetComponent<CFX_LayerMgr>().enabled = true;

                //添加战场碰撞体
                AddBoxCollider2D(goHeroModel);
                return heroModel;
            }
            else
            {
                // The enemy flag picks the dictionary, defWarSouls for enemies and attakeWarSouls
                // otherwise; a dbId missing from it throws KeyNotFoundException.
                WarSoul warSoul = isEnemy ? Singleton<GuildModel>.Instance.defWarSouls[soulDbId] : Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId];
                ConfigHeroVo heroVo = GameMain.Instance.staticDataPool.configHeroPool.GetConfigHeroVo(warSoul.sid);

                CyraNia.Resource.ResourceUnit resUnit = Singleton<HeroResUnitPool>.Instance.LoadHeroRes(heroVo.id);
                GameObject goHeroModel = Instantiate(resUnit.Asset) as GameObject;
                if (goHeroModel == null)
                {
                    Debugger.LogError("获得模型资源错误！模型资源id为" + heroVo.id + "资源路径为" + resUnit.Asset);
                }
                // Names the object " isEnemy " or " isAttake " followed by the dbId, unlike the
                // dbId:sid:name form of the first branch.
                goHeroModel.name = isEnemy ? GameTools.GetArrStringToString(new string[] { " isEnemy ", soulDbId.ToString() }) : GameTools.GetArrStringToString(new string[] { " isAttake ", soulDbId.ToString() });
                
                //移除拖拽上场控制脚本组件
                ReadyFightScene_DragHeroGrid readyFightScene_DragHeroGird = goHeroModel.GetComponent<ReadyFightScene_DragHeroGrid>();
                if (readyFightScene_DragHeroGird != null)
                {
                    Destroy(readyFightScene_DragHeroGird);
                }
                HeroControl heroControl = goHeroModel.GetComponent<HeroControl>();
                if (heroControl != null)
                {
                    Destroy(heroControl);
                }

                //添加战斗时模型脚本组件
                GuildFightHeroModel heroModel = goHeroModel.GetComponent<GuildFightHeroModel>();
                if (heroModel == null)
                {
                    goHeroModel.AddComponent<GuildFightHeroModel>();
                    heroModel = goHeroModel.GetComponent<GuildFightHeroModel>();
                }
                //添加战斗时动画控制脚本组件
                GuildFightHeroAnimationMgr heroAnimationMgr = heroModel.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();

                if (heroAnimationMgr == null)
                {
                    heroModel.transform.Find("graphic/renderer").gameObject.AddComponent<GuildFightHeroAnimationMgr>();
                    heroAnimationMgr = heroModel.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();
                }
                //设置战斗武将模型
                GameObject heroModelGameObject = Singleton<HeroResUnitPool>.Instance.AddHeroAnimModelGameObject(heroVo.id, heroAnimationMgr.gameObject);
                heroModel.heroAnimGameObject = heroModelGameObject;
                SkeletonAnimation skeletonAnimation = heroModelGameObject.GetComponent<SkeletonAnimation>();
                heroAnimationMgr.skeletonAnimation = skeletonAnimation;
                heroAnimationMgr.owner = heroModel;
                heroModel.transform.position = new Vector3(1000, 0, 0);
                heroModel.animationMgr = heroAnimationMgr;
                heroModel.isEnemy = isEnemy;
                heroModel.heroInfo = warSoul;
                heroModel.heroVo = heroVo;

                heroModel.dbId = soulDbId;
                heroModel.roleId = isEnemy ? Singleton<GuildModel>.Instance.defWarSouls[soulDbId].role_id : Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId].role_id;

                addGuildFightHeroHud(heroModel);

                //设置战斗攻击特效骨骼
                BoneFollower bf;
                bf = heroAnimationMgr.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
                bf.skeletonRenderer = skeletonAnimation;
                for (int i = 0; i < strAttakeNames.Length; i++)
                {
                    SetBoneFollowerOfGraphic(strAttakeNames[i], skeletonAnimation, heroAnimationMgr.transform.parent);
                }
                goHeroModel.GetComponent<CFX_LayerMgr>().enabled = false;
                goHeroModel.GetComponent<CFX_LayerMgr>().enabled = true;
                //添加战场碰撞体
                AddBoxCollider2D(goHeroModel);

                return heroModel;
            }
        }

        private void RemoveAllBoxColliderOr2D(GameObject go)
        {
            // DestroyImmediate removes the colliders at once, so the box added next is the only
            // one on the object; Destroy would leave them until the end of the frame.
            List<BoxCollider2D> lisBox = go.GetComponents<BoxCollider2D>().ToList();
            for (int i = 0; i < lisBox.Count; i++)
            {
                DestroyImmediate(lisBox[i]);
            }

            List<BoxCollider> lisBox3 = go.GetComponents<BoxCollider>().ToList();
            for (int i = 0; i < lisBox3.Count; i++)
            {
                DestroyImmediate(lisBox3[i]);
            }
        }

        private void AddBoxCollider2D(GameObject go)
        {
            RemoveAllBoxColliderOr2D(go);

            HeroControl heroControl = go.GetComponent<HeroControl>();
            // HeroControl was passed to Destroy earlier in SpawnDragHeroModel but is still
            // attached this frame, so its hero_Meta_Info supplies the box; without it only an
            // error is logged and the model gets no collider.
            if (heroControl)
            {
                BoxCollider2D box3D = go.AddComponent<BoxCollider2D>();
                box3D.center = heroControl.hero_Meta_Info.box3Center;
                box3D.size = heroControl.hero_Meta_Info.box3Size;
            }
            else
            {
                Debugger.LogError(GameTools.GetArrStringToString(new string[] { go.name, " no exist !!!" }));
                
            }
        }

        //设置 战斗时模型的 Follower
        private void SetBoneFollowerOfGraphic(string childName, SkeletonAnimation skeletonAnimation, Transform parent)
        {
            // parent is the hero's graphic transform, the parent of the renderer object.
            Transform transform = parent.Find(childName);

            if (!transform || !transform.gameObject)
            {
                return;
            }

            BoneFollower bf = transform.GetComponent<BoneFollower>();

            // A missing child or missing BoneFollower leaves nothing to bind, so the name is
            // skipped without logging.
            if (!bf)
            {
                return;
            }
            bf.skeletonRenderer = skeletonAnimation;
        }

        //添加武将头顶上的HUD
        public void addGuildFightHeroHud(GuildFightHeroModel heroModel)
        {
            // Removing an earlier HUD lets the method run again on the same model without stacking
            // a second HUD.
            Transform oldTrans = heroModel.transform.Find("topNameLabel_bg");
            if (oldTrans)
            {
                Destroy(oldTrans.gameObject);
            }

            GameObject baseHUDPrefab = Util.FightSceneLogic.LoadAsset<GameObject>(ResourcePath.guild_finght_hero_hud_prefab_path);
           

            GameObject tHImage = Util.FightSceneLogic.AddPrefab_AsChild(heroModel.gameObject, baseHUDPrefab);
            tHImage.name = "topNameLabel_bg";


            Vector3 topPosition = heroModel.transform.Find("topHUD_bg").transform.localPosition;
            // Enemies and own heroes get different health-bar sprites, both loaded from preTopPath
            // by the same name.
            string spirName = heroModel.isEnemy ? "小血条" : "蓝色血条";
            Sprite blueHpSprite = GameTools.LoadSpriteByPtah(GameTools.GetArrStringToString(new string[] { ResourcePath.Model.Hero.preTopPath, "/", spirName }), spirName);
            heroModel.transform.Find("topHUD_bg/text").transform.GetComponent<SpriteRenderer>().sprite = blueHpSprite;
            heroModel.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f, -0.03f, 0.0f);


            // The HUD sits 4.3 units above topHUD_bg at 60% scale.
            tHImage.transform.localPosition = new Vector3(topPosition.x, topPosition.y + 4.3f, topPosition.z);
            tHImage.transform.localScale = new Vector3(0.6f, 0.6f, 1f);

            // Enemies are drawn on the right side and own heroes on the left; the side name also
            // selects the name background asset.
            SideType side = heroModel.isEnemy ? SideType.Right : SideType.Left;
            GameObject goNameLabel = tHImage.transform.Find("name").gameObject;
            // A positive role_id shows the owner's role_name; otherwise the text for error code
            // 2183 is shown.
            if (heroModel.heroInfo.role_id > 0)
            {
                goNameLabel.GetComponent<TextMesh>().text = heroModel.heroInfo.role_name ;
            }
            else 
            {
                goNameLabel.GetComponent<TextMesh>().text = GameTools.GetErrCodeText(2183);
            }
            // Right-side (enemy) names use leftNameLabelColor and left-side names use
            // rightNameLabelColor.
            goNameLabel.GetComponent<TextMesh>().color = side == SideType.Right ? heroModel.leftNameLabelColor : heroModel.rightNameLabelColor;
  
            GameObject goTextBG = tHImage.transform.Find("name/nameBg").gameObject;
            ResourceUnit resUnit = UnitySingleton<ResourcesManager>.Instance.loadImmediate(GameTools.GetArrStringToString(new string[] {ResourcePath.Model.Hero.preTopPath, "/", side.ToString() }), ResourceType.ASSET);
            Sprite nameBgSprite = resUnit.Asset as Sprite;
            // When the asset does not load as a Sprite, it is reloaded as ResourceType.Sprite,
            // treated as a Texture2D and wrapped in a full-size sprite whose pivot is at bottom
            // centre (0.5, 0).
            if (!nameBgSprite)
            {
                resUnit = UnitySingleton<ResourcesManager>.Instance.loadImmediate(GameTools.GetArrStringToString(new string[] { ResourcePath.Model.Hero.preTopPath, "/", side.ToString() }), ResourceType.Sprite);

                Texture2D texture = resUnit.Asset as Texture2D;
                nameBgSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0));
                nameBgSprite.name = side.ToString();
            }
            goTextBG.GetComponent<SpriteRenderer>().sprite = nameBgSprite;
            GameObject goLabelPower = tHImage.transform.Find("powerNum").gameObject;
            // Zero or negative battle_power shows "???" instead of a number.
            if (heroModel.heroInfo.battle_power > 0)
            {
                goLabelPower.GetComponent<TextMesh>().text = heroModel.heroInfo.battle_power.ToString();
            }
            else
            {
                goLabelPower.GetComponent<TextMesh>().text = "???";
            }
        }
    }
}
