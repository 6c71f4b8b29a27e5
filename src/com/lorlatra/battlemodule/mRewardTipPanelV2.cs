/*
 * Displays a CommonReward as items in the panel's scroll-view grid. On confirmation the panel
 * destroys itself and then fires an optional callback. InitModel takes the reward as the first
 * element of an object array and fills the grid right away, while InitView redraws the same grid
 * from the reward already stored.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
/// <summary>
/// 该面板 只用于显示副本的道具
/// </summary>
namespace com.lorlatra.battlemodule
{
    public class mRewardTipPanelV2 : DragItemPanel
    {
        public CommonReward reward;
        public Callback destorySignalV;
        public GameObject sureBtn;
        // Use this for initialization
        void Start()
        {
            UIEventListener.Get(this.sureBtn).onClick += this.OnExit;
        }

        public void OnExit(GameObject btn)
        {
            // The callback is invoked after the panel has been asked to destroy itself.
            NGUITools.Destroy(this.gameObject);
            if (destorySignalV != null)
            {
                destorySignalV();
            }
        }

        public override void InitModel(object curargs)
        {
            object[] param = (object[])curargs;
            this.reward = (CommonReward)param[0];
            // The hierarchy path is fixed; if the prefab's structure differs, Find returns null
            // and the GetComponent call throws.
            UIGrid grid = this.transform.Find("GameObject/GameObject/bg/Scroll View/Grid").GetComponent<UIGrid>();
            NGUITools.ShowCommonReward(grid, this.reward, true, 4);
        }
        /// <summary>
        /// 设置点返回按钮的回调
        /// </summary>
        public void SetCallBack(Callback callBackPanel=null)
        {
            destorySignalV = callBackPanel;
        }


        /// <summary>
        /// Requires reward to be set already, either by InitModel or directly through the public
        /// field.
        /// </summary>
        public void InitView() {
            UIGrid grid = this.transform.Find("GameObject/GameObject/bg/Scroll View/Grid").GetComponent<UIGrid>();
            NGUITools.ShowCommonReward(grid, this.reward, true, 4);
        }
    }
}
