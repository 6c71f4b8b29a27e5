/// <summary>
/// Login panel events, broadcast through Messenger by name (ToString()).
/// </summary>
public enum UIEvent
{
    PANEL_LOAD_COMPLETE,
    PANEL_LOAD_INIT_VIEW,
    PANEL_UPDATE_COMPLETE,
    RESOURCE_UPDATE_SUCCCESS,
    LOAD_CHOOSE_SERVE,
}
