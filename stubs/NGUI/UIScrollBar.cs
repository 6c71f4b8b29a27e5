// Stand-in for NGUI: UIScrollBar, a slider that shows a scroll view's position.
public class UIScrollBar : UISlider
{
    public float barSize = 1f;
}
