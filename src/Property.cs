/*
 * The non-generic Property lets values of different types share one dictionary. Property<T> keeps
 * the current value and the value it was built with. Reads go through GetValue and writes through
 * SetValue.
 */
using UnityEngine;

public class Property
{

}

public partial class Property<T> : Property
{
    protected T _value;
    public T initValue;

    public NotifyPropertyChanged<T> changeSignal;

    public Property()
    {
        this._value = default(T);
        this.initValue = default(T);
    }

    public Property(T value)
    {
        this._value = value;
        this.initValue = value;
    }

    public T Value
    {
        get
        {
            return GetValue();
        }
        set
        {
            SetValue(value);
        }

    }

    public T GetValue()
    {
        return _value;
    }
}
