namespace EvdaNex.Revit.MenuBuilder;

/// <summary>An entry of a drop-down button: a <see cref="Command"/> or a <see cref="Separator"/>.</summary>
public abstract class MenuItemBase
{
}
