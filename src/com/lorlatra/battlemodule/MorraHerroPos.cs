/*
 * Marks one hero slot in the morra lineup and lets the hero placed in it be dragged out again.
 * DBID holds the hero's database id and goes back to -1 each time the slot is enabled.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
namespace com.lorlatra.battlemodule
{
    public class MorraHerroPos : MonoBehaviour
    {
        private long dbid;
        ///英雄位置拿复写类型的英雄dbid
        public long DBID
        {
            set { dbid = value; }
            get { return dbid; }
        }
    

        public void OnEnable()
        {
            dbid = -1;
        }

        void OnDragStart()				//位置的拖拽
        {
            OnDragDropStart();
        }
        /// <summary>
        /// 当拖拽开始时，创建拖拽控制
        /// </summary>
        public virtual void OnDragDropStart()
        {
            // A drag starts only when an id is set and the slot holds exactly one child. The
            // hero's drag model comes from the pool, becomes the touch's dragged object so NGUI
            // routes the drag to it, is marked as coming from a slot, and is started by hand
            // before its own drag start runs.
            if (dbid != -1 && transform.childCount == 1)
            {                     //如果索引在0-3之中  槽里面又存在英雄
                MorraScene_DragHeroGrid d = Singleton<MorradragHeroPool>.Instance.PopDragHeroModel(dbid);	//英雄预设  DBid就是英雄预设中的dbid
                UICamera.currentTouch.dragged = d.gameObject;
                d.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                d.Start();	//手动加载拖拽组件
                d.OnDragDropStart();
            }
        }
    }
}
