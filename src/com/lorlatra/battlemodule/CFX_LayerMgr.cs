/*
 * Moves a group of child renderers to a chosen sorting layer and shifts their orders from a common
 * base. Each renderer's sortingOrder at enable time is kept as an offset, so SetBaseRenderOrder
 * preserves their relative stacking. SetInitRenderOrder snapshots the orders separately so that
 * ResetRenderOrder can restore them.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;
using JNDebugger;

namespace com.lorlatra.battlemodule
{
    [Serializable]
    public class RenderEntity
    {
        public Renderer curRenderer;
        /// <summary>
        /// Offset added to the base order, taken from the renderer's own sortingOrder. Example: an
        /// offset of 2 with a base of 100 gives 102.
        /// </summary>
        public int renderAddOrder;

        public void SetBaseRenderLayer(SortingLayerName sortingLayerName)
        {
            if (curRenderer != null)
            {
                curRenderer.sortingLayerName = sortingLayerName.ToString();
            }
        }


        public void SetBaseRenderOrder(int baseRenderOrder)
        {
            if (curRenderer != null)
            {
                curRenderer.sortingOrder = baseRenderOrder + renderAddOrder;
            }
        }
    }
	//防止 特效被人物 挡住
    public class CFX_LayerMgr : MonoBehaviour
    {
        public RenderEntity[] renderEntityList;
        public SortingLayerName curSortingLayer;
        public int[] initRenderOrder;
        public int curSortingOrder;

        void OnEnable()
        {
            List<Renderer> originList = new List<Renderer>();
            NGUITools.GetComponentsInChildren(transform, originList);
            if (originList.Count == 0)
            {
                Debugger.LogError(" this !!!!!! .........");
            }
            // Rebuilt on every enable, so orders already shifted by SetBaseRenderOrder become the
            // new offsets after a disable and re-enable.
            renderEntityList = (from Renderer t in originList select new RenderEntity()
            {
                curRenderer = t,
                renderAddOrder = t.sortingOrder
            }).ToArray();
        }

        public void SetBaseRenderLayer(SortingLayerName curSortingLayer)
        {
            this.curSortingLayer = curSortingLayer;
            foreach (RenderEntity entity in renderEntityList)
            {
                entity.SetBaseRenderLayer(this.curSortingLayer);
            }
        }

        public void SetBaseRenderOrder(int curSortingOrder)
        {
            this.curSortingOrder = curSortingOrder;
            foreach (RenderEntity entity in renderEntityList)
            {
                entity.SetBaseRenderOrder(this.curSortingOrder);
            }
        }

        public void SetInitRenderOrder()
        {
            List<Renderer> originList = new List<Renderer>();
            NGUITools.GetComponentsInChildren(transform, originList);
            if (originList.Count == 0)
            {
                Debugger.LogError(" this !!!!!! .........");
            }
            initRenderOrder = (from Renderer t in originList select t.sortingOrder).ToArray();
        }

        public void ResetRenderOrder()
        {
            // Pairs entries by index with initRenderOrder, so SetInitRenderOrder must have run and
            // the child renderers must be found in the same order as at enable.
            for (int i = 0; i < renderEntityList.Length; i++)
            {
                renderEntityList[i].curRenderer.sortingOrder = initRenderOrder[i];
            }
        }
    }
}
