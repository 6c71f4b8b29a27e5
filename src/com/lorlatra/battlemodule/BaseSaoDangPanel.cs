/*
 * Base panel for sweep dialogs. InitWidget wires the slider, the sweep button and the exit button
 * under the panel root, and subclasses supply the handlers. Assigning curChoseSaoDangNum stores
 * the count and raises a signal. OncurChoseSaoDangNumChange receives that signal between
 * OnAddListener and OnRemoveListener.
 */
namespace com.lorlatra.battlemodule
{
    using CyraNia;
    using com.torlebex.xxjn.proto;
    using UnityEngine;

    public abstract class BaseSaoDangPanel : PanelUnit
    {
        public override void InitWidget()
        {
            // The slider, button and exit objects are looked up by fixed paths under mRoot, so the
            // prefab must keep this hierarchy.
            EventDelegate.Add(this.mRoot.gameObject.transform.Find("GameObject/bg/sweepSlider").GetComponent<UISlider>().onChange, new EventDelegate.Callback(this.OnSliderChangeHandler));
            UIEventListener.Get(this.mRoot.gameObject.transform.Find("GameObject/bg/btn").gameObject).onClick += new UIEventListener.VoidDelegate(this.OnSaoDanBtnClick);
            UIEventListener.Get(this.mRoot.gameObject.transform.Find("GameObject/bg/exit").gameObject).onClick += new UIEventListener.VoidDelegate(this.OnExitBtnClick);
        }

        protected override void OnAddListener()
        {
            this.curChoseSaoDangNumChangeSignal += new Callback<int>(this.OncurChoseSaoDangNumChange);
        }

        protected override void OnRemoveListener()
        {
            this.curChoseSaoDangNumChangeSignal -= new Callback<int>(this.OncurChoseSaoDangNumChange);
        }

        public abstract void OnSliderChangeHandler();
        public abstract void OnSaoDanBtnClick(GameObject saoDangBtn);
        public void OnExitBtnClick(GameObject extiBtn)
        {
            this.Hide();
        }

        public abstract void OncurChoseSaoDangNumChange(int saoDangNum);

        public virtual void InitView()
        {
            // Shows the value from Util.GetFuBenSaoDangJuan as the label text.
            this.mRoot.gameObject.transform.Find("GameObject/bg/sweepCard").GetComponent<UILabel>().text = "" + Util.GetFuBenSaoDangJuan();
        }

        protected BaseSaoDangPanel()
        {
        }

        public int _curChoseSaoDangNum;
        /// <summary>
        /// The setter raises the signal on every assignment, even when the value is unchanged.
        /// </summary>
        public int curChoseSaoDangNum
        {
            get
            {
                return this._curChoseSaoDangNum;
            }
            set
            {
                this._curChoseSaoDangNum = value;
                if (this.curChoseSaoDangNumChangeSignal != null)
                {
                    this.curChoseSaoDangNumChangeSignal(value);
                }
            }
        }

        public Callback<int> curChoseSaoDangNumChangeSignal;
    }
}
