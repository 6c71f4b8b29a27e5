/// <summary>
/// Lazily creates one shared T, then reuses it on every access.
/// </summary>
public class Singleton<T> where T : new()
{
    private static T uniqueInstance;

    public static T Instance
    {
        get { return uniqueInstance ?? (uniqueInstance = new T()); }
    }
}
