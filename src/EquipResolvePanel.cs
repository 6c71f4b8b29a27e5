/// <summary>
/// The equipment resolve (break down) popup of the main scene; it has no logic beyond PanelUnit.
/// </summary>
public class EquipResolvePanel : PanelUnit
{
}
