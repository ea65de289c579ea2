// Stand-in for the Revit API (Autodesk.Revit.DB.BuiltInParameter): ALL_MODEL_MARK has its real number; the others are stand-in numbers.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_MARK = -1001203,
        VIEW_PHASE = -1012101,
    }
}
