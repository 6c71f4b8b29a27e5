/// <summary>
/// A model kept in AppFacade.m_modelMap under its name.
/// </summary>
public interface IModel
{
}
