/// <summary>
/// File name extensions of UI resources, as the suffix GameTools.AddChildInitialize loads with.
/// </summary>
public static class UIEXT
{
    public const string Prefab = ".prefab";
}
