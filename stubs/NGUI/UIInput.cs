// Stand-in for NGUI: UIInput, a text field.
using System.Collections.Generic;

public class UIInput : UnityEngine.MonoBehaviour
{
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename }

    public static UIInput current;

    public UILabel label;
    public Validation validation = Validation.None;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    string mValue = "";

    /// <summary>The text; a change is shown on the label and runs onChange.</summary>
    public string value
    {
        get { return mValue; }
        set
        {
            value = value ?? "";
            if (mValue == value) return;
            mValue = value;
            if (label != null) label.text = value;
            current = this;
            EventDelegate.Execute(onChange);
            current = null;
        }
    }
}
