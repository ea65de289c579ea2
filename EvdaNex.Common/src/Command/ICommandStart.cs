using Autodesk.Revit.UI;

namespace EvdaNex.Common.Command;

/// <summary>
/// A command whose work runs once the licence check has let it through.
/// </summary>
public interface ICommandStart
{
    Result Start();
}
