/// <summary>
/// Index into UI.Layer: Bottom is the bottom panels' depth, Extra the topmost panels' depth.
/// </summary>
public enum EUILayer
{
    Bottom = 0,
    Extra = 3,
}
