/// <summary>
/// Command contract: Execute handles one IMessage supplied by the caller.
/// </summary>
public interface ICommand
{
	void Execute(IMessage message);
}
