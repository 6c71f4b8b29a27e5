// Stand-in for NGUI: UISpriteData, one sprite's place in an atlas.
public class UISpriteData
{
    public string name = "Sprite";
    public int x;
    public int y;
    public int width;
    public int height;
}
