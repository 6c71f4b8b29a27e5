/*
 * A MonoBehaviour singleton that builds PoolMgr spawn pools for bullets and bullet explosion
 * effects, using prefabs cached in CurLevelResPool and its own transform. Each pool must be
 * created after the matching CurLevelResPool preload, or the lookup by id throws
 * KeyNotFoundException. Spawned effects return to their pool through UnSpawnFx.
 */
using UnityEngine;
using System.Collections.Generic;

namespace  com.lorlatra.battlemodule
{
		public class GameBttlePoolMgr: UnitySingleton<GameBttlePoolMgr> {


				public Dictionary<int,PoolMgr>  arrowPool  = null;
				public Dictionary<int,PoolMgr>  arrowFxPool  = null;
				public List<Dictionary<int,PoolMgr>>  soliderPool  = null;

				public void Init()
				{
						JNDebugger.Debugger.Log(" GameBttlePoolMgr ");
						arrowPool  = new Dictionary<int, PoolMgr>();
						arrowFxPool  = new Dictionary<int, PoolMgr>();

				}

				public void Release(object[] args)
				{
						// Destroys this singleton's GameObject along with its child objects.
						NGUITools.Destroy (gameObject);
				}

				public void InitBulletPool(object[] arg)
				{
						int bulletId = (int)arg[0];
						// Dictionary.Add throws if the same bulletId is initialised twice.
						arrowPool.Add(bulletId,new PoolMgr(Singleton<CurLevelResPool>.Instance.arrowResPool[bulletId],transform,null,null));
				}

				public void InitBulletFxPool(object[] arg)
				{
						int bulletId = (int)arg[0];
						arrowFxPool.Add(bulletId,new PoolMgr(Singleton<CurLevelResPool>.Instance.arrowFxResPool[bulletId],transform,null,null));

				}

				public GameObject SpawnBulletFx(int bulletId,string name,Vector3 position)
				{
						PoolMgr thePool =arrowFxPool[bulletId];
						GameObject GameFx = thePool.Spawn(position,Quaternion.identity);
						GameFx.name = bulletId+"explosionFx";
						// The effect's CFX_AutoDestroy calls back into UnSpawnFx and stores its
						// own pool in poor, so it can hand itself back.
						GameFx.GetComponent<CFX_AutoDestroy>().destroySignal = UnSpawnFx;
						GameFx.GetComponent<CFX_AutoDestroy>().poor = thePool;

						return GameFx;
				}

				public void UnSpawnFx(GameObject fx)
				{
						// Clears the callback before Unspawn; SpawnBulletFx sets it again the next
						// time the object is reused.
						fx.GetComponent<CFX_AutoDestroy> ().destroySignal = null;
						fx.GetComponent<CFX_AutoDestroy>().poor.Unspawn(fx);
				}


		};




}
