/*
 * Enables or disables a button. SetState toggles the collider so the button stops taking input,
 * and tints the widget and every widget in childs2 mid-grey when off or white when on.
 */
using UnityEngine;
using System.Collections.Generic;

public class SetButtonAtate : MonoBehaviour {

    public UIWidget _buttonPic;
    public Collider _colider;
    public bool curState = false;
    public List<UIWidget> childs2;

    void Awake()
    {
        // Missing references fall back to this object's own widget and collider.
        if (_buttonPic == null)
        {
            _buttonPic = GetComponent<UIWidget>();
        }
        if (_colider == null)
        {
            _colider = collider;
        }
    }

    public void SetState(bool active)
    {
        curState = active;
        _colider.enabled = active;
        _buttonPic.color = !active ? new Color(0.5f, 0.5f, 0.5f, 1f) : Color.white;
        childs2.ForEach(t => {
            t.color = !active ? new Color(0.5f, 0.5f, 0.5f, 1f) : Color.white;
        });
    }
}
