/// <summary>
/// The writing half of Property&lt;T&gt; (Property.cs).
/// </summary>
public partial class Property<T>
{
    /// <summary>
    /// Stores the value, then tells changeSignal the old and the new value.
    /// </summary>
    public void SetValue(T value)
    {
        T oldValue = _value;
        _value = value;
        if (changeSignal != null)
        {
            changeSignal(oldValue, value);
        }
    }
}
