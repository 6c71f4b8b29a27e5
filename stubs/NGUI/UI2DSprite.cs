// Stand-in for NGUI: UI2DSprite, a widget that shows a Unity 2D sprite.
using UnityEngine;

public class UI2DSprite : UIBasicSprite
{
    [SerializeField] Sprite mSprite;

    public Sprite sprite2D { get { return mSprite; } set { mSprite = value; } }
}
