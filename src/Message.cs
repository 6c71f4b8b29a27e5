/// <summary>
/// Carries a message name plus an optional body and type; the shorter constructors chain to the
/// full one with null for what they omit. Name is fixed once built, while Body and Type can be
/// changed later. ToString prints name, body and type on three lines, writing "null" for a missing
/// body or type.
/// </summary>
public class Message : IMessage
{
    private string m_name;
    private string m_type;
    private object m_body;

    public Message(string name)
        : this(name, null, null)
    {
    }

    public Message(string name, object body)
        : this(name, body, null)
    {
    }

    public Message(string name, object body, string type)
    {
        m_name = name; m_body = body; m_type = type;
    }

    public override string ToString()
    {
        string msg = "Notification Name: " + Name;
        msg += "\nBody:" + ((Body == null) ? "null" : Body.ToString());
        msg += "\nType:" + ((Type == null) ? "null" : Type);
        return msg;
    }

    public virtual string Name
    {
        get { return m_name; }
    }
    public virtual object Body
    {
        get { return this.m_body; }
        set { this.m_body = value; }
    }
    public virtual string Type
    {
        get { return m_type; }
        set { m_type = value; }
    }
}
