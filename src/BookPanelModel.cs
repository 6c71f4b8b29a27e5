/// <summary>
/// Holds the panel id that the book screen opens on; Init sets it to the fighting-book panel.
/// </summary>
public class BookPanelModel : Singleton<BookPanelModel>
{
    public PANEL_ID default_panelId;

    public void Init()
    {
        default_panelId = PANEL_ID.BookPanel_gedouPanel;
    }
}
