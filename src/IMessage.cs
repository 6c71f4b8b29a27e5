/// <summary>
/// A named message sent through the facade to the views registered for its name.
/// </summary>
public interface IMessage
{
    string Name { get; }
    object Body { get; set; }
    string Type { get; set; }
}
