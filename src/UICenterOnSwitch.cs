/// <summary>
/// A UICenterOnChild that can be switched off, leaving the scroll view where it is; switching it
/// on centres on the nearest child at once.
/// </summary>
public class UICenterOnSwitch : UICenterOnChild
{
    public void Switch(bool on)
    {
        enabled = on;
        if (on)
            Recenter();
    }
}
