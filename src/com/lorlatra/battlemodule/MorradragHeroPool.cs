/*
 * Singleton pool of draggable hero models for the Morra scene. SpawnDragHeroModel instantiates a
 * hero prefab and hides its shadow and HUD background. It swaps the ready-fight drag component for
 * a MorraScene_DragHeroGrid keyed by database id, adds the animation model and a fresh box
 * collider, and records both the object and the grid. Pop and Push show or hide a pooled grid by
 * id, and Push also reparents it under the Morra panel. ClearModel destroys every spawned object
 * and empties both lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using JNDebugger;

namespace com.lorlatra.battlemodule
{
    public class MorradragHeroPool : Singleton<MorradragHeroPool>
    {
        public List<MorraScene_DragHeroGrid> dragHeroModelPool = new List<MorraScene_DragHeroGrid>();
        public List<GameObject> listHeroModelPool = new List<GameObject>();
        public void ClearModel()
        {
            for (int i = 0; i < listHeroModelPool.Count; i++)
            {
                GameObject.Destroy(listHeroModelPool[i]);
            }
            listHeroModelPool.Clear();
            dragHeroModelPool.Clear(); ;
        }

        /// <summary>
        /// List.Find returns the first grid with this id or null, so a second grid spawned for the
        /// same id is never returned here or by Pop and Push.
        /// </summary>
        public MorraScene_DragHeroGrid HasHeroModel(long dbId)
        {
            return dragHeroModelPool.Find(t => (t.dbId == dbId));
        }
        public MorraScene_DragHeroGrid PopDragHeroModel(long dbId)
        {
            MorraScene_DragHeroGrid m = dragHeroModelPool.Find(t => (t.dbId == dbId));
            if (m != null)
            {
                m.gameObject.SetActive(true);
                return m;
            }
            Debug.LogError(" 没有 机娘 ? " + dbId);
            return null;
        }

        public bool PushDragHeroModel(long dbId)
        {
            MorraScene_DragHeroGrid m = dragHeroModelPool.Find(t => (t.dbId == dbId));
            if (m != null)
            {
                m.gameObject.SetActive(false);
                m.transform.parent = MorraPanel.instance.transform;
                return true;
            }
            Debug.LogError(" 没有 机娘 ? " + dbId);
            return false;
        }
		public MorraScene_DragHeroGrid  SpawnDragHeroModel(PkData info)
		{


			GameObject go = UnityEngine.Object.Instantiate(HeroResUnitPool.Instance.LoadDragHeroRes(info.heroID).Asset)as GameObject;
            
            Transform shadow = go.transform.FindChild("shadow");
            Transform topHUD_bg = go.transform.FindChild("topHUD_bg");
            if (shadow) shadow.gameObject.SetActive(false);
            if (topHUD_bg)  topHUD_bg.gameObject.SetActive(false);
            go.name = info.dbID + " : " + info.heroID + " :  " + info.heroName;
            listHeroModelPool.Add(go);
            // The model is scaled to a tenth and set at the local origin. No parent is set at this
            // point, so that is the world origin.
            go.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            go.transform.localPosition = new Vector3(0f, 0, 0);
            go.layer = GameObject.Find("2DUI").layer;
            ReadyFightScene_DragHeroGrid readyFightScene_DragHeroGrid=go.GetComponent<ReadyFightScene_DragHeroGrid>();
            // Destroy is deferred to the end of the frame, so the ready-fight component still
            // exists while the Morra grid is added beside it.
            UnityEngine.Object.Destroy(readyFightScene_DragHeroGrid);
            go.AddComponent<MorraScene_DragHeroGrid>();
            MorraScene_DragHeroGrid MorraGrid = go.GetComponent<MorraScene_DragHeroGrid>();
            MorraGrid.dbId = info.dbID;

            MorraGrid.heroInfo = info as PkData;
            MorraGrid.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(info.heroID, go);
            MorraGrid.heroAnimGameObject.layer = 5;
            ((MeshRenderer)MorraGrid.heroAnimGameObject.GetComponent<MeshRenderer>()).sortingLayerName = "Default";
            AddBoxCollider(go);
            dragHeroModelPool.Add(MorraGrid);
            return MorraGrid; ;
        }
        /// <summary>
        /// DestroyImmediate removes the old colliders before AddBoxCollider adds the new one.
        /// </summary>
        void RemoveAllBoxColliderOr2D(GameObject go)
        {
            var m_2DBoxs = go.GetComponents<BoxCollider2D>().ToList();
            for (int i = 0; i < m_2DBoxs.Count; i++)
            {
                GameObject.DestroyImmediate(m_2DBoxs[i]);
            }
            var m_boxs = go.GetComponents<BoxCollider>().ToList();
            for (int i = 0; i < m_boxs.Count; i++)
            {
                GameObject.DestroyImmediate(m_boxs[i]);
            }

        }
        /// <summary>
        /// The new collider's center and size come from HeroControl's meta info. Without
        /// HeroControl, the object keeps no collider and an error is logged.
        /// </summary>
        private void AddBoxCollider(GameObject go)
        {
            RemoveAllBoxColliderOr2D(go);
            var hero = go.GetComponent<HeroControl>();
            if (hero)
            {
                BoxCollider boxCollider = go.AddComponent<BoxCollider>() as BoxCollider;
                boxCollider.center = hero.hero_Meta_Info.box3Center;
                boxCollider.size = hero.hero_Meta_Info.box3Size;
            }
            else
            {
                Debugger.LogError(GameTools.GetArrStringToString(new string[] { go.name, " no exist !!!" }));
            }
        }

    }
}
