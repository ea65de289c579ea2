namespace EvdaNex.Revit.MenuBuilder;

/// <summary>A separator line between drop-down entries.</summary>
public class Separator : MenuItemBase
{
}
