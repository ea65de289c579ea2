/*
 * Declares a class with no members, so it holds no state and has no behavior.
 */
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.Services.Factories
{
    public class AssemblyPanelTypeFactory
    {
    }
}
