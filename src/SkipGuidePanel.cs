/*
 * Provides a checkbox that toggles whether system guides are skipped. Each click on the background
 * sprite flips isSelect, shows or hides the tick sprite and writes the value to
 * systemGuideMgr.StartSkipGuide. The panel survives scene loads until Close unhooks the click and
 * hides it.
 */
using UnityEngine;

public class SkipGuidePanel :MonoBehaviour
{
    
    private UISprite spriteBg;
    private UISprite spriteTarget;

    private bool isSelect;

    // Use this for initialization
    private void Start()
    {
        DontDestroyOnLoad(this);
        spriteBg = this.transform.Find("Label/GameObject/SpriteBG").GetComponent<UISprite>();
        UIEventListener.Get(spriteBg.gameObject).onClick += OnClick;
        spriteTarget =  this.transform.Find("Label/GameObject/SpriteTarget").GetComponent<UISprite>();
        // The tick starts hidden, which matches isSelect's default of false.
        spriteTarget.gameObject.SetActive(false);
    }
    
    private void OnClick(GameObject go)
    {
        isSelect = (!isSelect);
        spriteTarget.gameObject.SetActive(isSelect);
        GameMain.Instance.systemGuideMgr.StartSkipGuide = isSelect;
    }

    public void Close()
    {
        UIEventListener.Get(spriteBg.gameObject).onClick -= OnClick;
        this.gameObject.SetActive(false);
    }
}
