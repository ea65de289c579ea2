using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace EvdaNex.ElementUtils.CreateElementUtils;

public static class CreateFamilyInstanceUtils
{
    /// <summary>
    /// Places an instance of the symbol at the point, activating the symbol first if needed.
    /// </summary>
    public static FamilyInstance NewFamilyInstance(this Document doc, XYZ location, FamilySymbol symbol, StructuralType structuralType)
    {
        if (!symbol.IsActive)
        {
            symbol.Activate();
        }
        return doc.Create.NewFamilyInstance(location, symbol, structuralType);
    }
}
