/*
 * Holds one label whose text SetContent replaces with the given string.
 */
using UnityEngine;

public class UnLockChapterPanel : MonoBehaviour {
    public UILabel labContent;
    public void SetContent(string strContent) {
        this.labContent.text = strContent;
    }
}
