/*
 * Shows a hero's overhead health bar briefly whenever its hp changes. Every child sprite starts
 * transparent. Each hp change makes them opaque, fades them back out over three seconds and scales
 * the child named text to the hp fraction. The owner's destroy signal hides the whole HUD.
 */
using UnityEngine;
using JNDebugger;
using System.Collections.Generic;
using DG.Tweening;
using com.lorlatra.battlemodule;

namespace com.lorlatra.battlemodule
{
    public class Hero_HeadHUD : MonoBehaviour
    {
        public NormalControl owner;
        public SpriteRenderer[] hud_renders;
        List<DG.Tweening.Tweener> curActiveTweenList = new List<DG.Tweening.Tweener>();

		void Awake()
		{
			InitView ();
			// owner must be assigned before Awake runs.
			owner.destroySignal_withoutArg += () => {
				gameObject.SetActive(false);
			};
			owner.OnCurHpChagneSignal += OnShowHpValueChagne;
		}

		void OnDestroy()
		{
			owner.OnCurHpChagneSignal -= OnShowHpValueChagne;
		}

        public void InitView()
        {
            hud_renders = GetComponentsInChildren<SpriteRenderer>();
            for (int i = 0; hud_renders != null && i < hud_renders.Length; i++)
            {
                SpriteRenderer item = hud_renders[i];
                item.color = new Color(1, 1, 1, 0);
            }
        }

        public void OnShowHpValueChagne(float curHp, float curHpLimit)
        {
            gameObject.SetActive(true);

            // Running fades are killed without completing, so a new hit restarts the fade from
            // full opacity instead of stacking tweens.
            for (int i = 0; curActiveTweenList != null && i < curActiveTweenList.Count; i++)
            {
                DG.Tweening.Tweener item = curActiveTweenList[i];
                if (item.IsActive())
                {
                    item.Kill(false);
                }
            }
            curActiveTweenList.Clear();


            for (int i = 0; hud_renders != null && i < hud_renders.Length; i++)
            {
                SpriteRenderer item = hud_renders[i];
                if (item != null)
                {
                    item.color = new Color(1, 1, 1, 1);
                    var tweener = DG.Tweening.DOTween.To(() => (DG.Tweening.Core.Surrogates.ColorWrapper)item.color, (arg) => { item.color = (Color) arg; }, new Color(1, 1, 1,0),  3);
                    curActiveTweenList.Add(tweener);
                }
            }

            // Width follows curHp over curHpLimit; for example, 30 of 120 hp gives an x scale of
            // 0.25. A child named text must exist.
            transform.Find("text").localScale = new Vector3(curHp / curHpLimit, 1, 1);
        }
    }
}
