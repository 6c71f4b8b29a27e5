/// <summary>
/// View contract: OnMessage receives an IMessage sent to the view.
/// </summary>
public interface IView
{
	void OnMessage(IMessage message);
}
