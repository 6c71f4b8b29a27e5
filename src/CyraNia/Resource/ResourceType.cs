namespace CyraNia.Resource
{
    /// <summary>
    /// What an asset is loaded as: ASSET takes the main object as stored; the others ask for that
    /// engine type (a texture asked for as Sprite gives its sprite).
    /// </summary>
    public enum ResourceType
    {
        ASSET,
        GameObject,
        Sprite,
        AudioClip,
        Font,
    }
}
