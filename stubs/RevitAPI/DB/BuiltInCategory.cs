// Stand-in for the Revit API (Autodesk.Revit.DB.BuiltInCategory): the categories used here, with their real numbers.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Roofs = -2000035,
        OST_Columns = -2000100,
        OST_GenericModel = -2000151,
        OST_Levels = -2000240,
        OST_Assemblies = -2000267,
        OST_Parts = -2000269,
        OST_Views = -2000279,
        OST_StructuralFraming = -2001320,
        OST_RvtLinks = -2001352,
    }
}
