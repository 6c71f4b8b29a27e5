/*
 * Replays a fixed set of tweens every time the object is enabled and rewinds them when it is
 * disabled. An object that is hidden and shown again, such as a pooled effect, therefore starts
 * its tweens from the beginning each time. Each list holds tweens of a single type, and the enable
 * and disable handlers walk all eight lists the same way.
 */
using UnityEngine;
using System.Collections.Generic;

public class CFX_TweenReuse : MonoBehaviour
{
    /// <summary>
    /// Every list starts out empty, so an unused list turns its loop into a no-op. A null entry
    /// placed in a list would throw inside the lambda.
    /// </summary>
    public List<TweenAlpha> tween = new List<TweenAlpha>();
    public List<TweenPosition> tween2 = new List<TweenPosition>();
    public List<TweenRotation> tween3 = new List<TweenRotation>();
    public List<TweenScale> tween4 = new List<TweenScale>();
    public List<TweenColor> tween5 = new List<TweenColor>();
    public List<TweenWidth> tween6 = new List<TweenWidth>();
    public List<TweenHeight> tween7 = new List<TweenHeight>();
    public List<TweenTransform> tween8 = new List<TweenTransform>();
    /// <summary>
    /// OnEnable also runs on the first activation, so the tweens play as soon as the object spawns.
    /// </summary>
    private void OnEnable()
    {
        tween.ForEach((TweenAlpha t) => { t.PlayForward(); });
        tween2.ForEach((TweenPosition t) => { t.PlayForward(); });
        tween3.ForEach((TweenRotation t) => { t.PlayForward(); });
        tween4.ForEach((TweenScale t) => { t.PlayForward(); });
        tween5.ForEach((TweenColor t) => { t.PlayForward(); });
        tween6.ForEach((TweenWidth t) => { t.PlayForward(); });
        tween7.ForEach((TweenHeight t) => { t.PlayForward(); });
        tween8.ForEach((TweenTransform t) => { t.PlayForward(); });
    }
    /// <summary>
    /// Rewinding happens on disable, so the values are already back at their start before the
    /// object is shown again. The next OnEnable then plays forward from there.
    /// </summary>
    private void OnDisable()
    {
        tween.ForEach((TweenAlpha t) => { t.ResetToBeginning(); });
        tween2.ForEach((TweenPosition t) => { t.ResetToBeginning(); });
        tween3.ForEach((TweenRotation t) => { t.ResetToBeginning(); });
        tween4.ForEach((TweenScale t) => { t.ResetToBeginning(); });
        tween5.ForEach((TweenColor t) => { t.ResetToBeginning(); });
        tween6.ForEach((TweenWidth t) => { t.ResetToBeginning(); });
        tween7.ForEach((TweenHeight t) => { t.ResetToBeginning(); });
        tween8.ForEach((TweenTransform t) => { t.ResetToBeginning(); });
    }
}
