/// <summary>
/// Editor label icons that DebugUtil.SetIcon takes (it sets none outside the editor).
/// </summary>
public enum LabelIcon
{
}
