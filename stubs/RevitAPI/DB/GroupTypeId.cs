// Stand-in for the Revit API (Autodesk.Revit.DB.GroupTypeId): parameter groups.
namespace Autodesk.Revit.DB
{
    public static class GroupTypeId
    {
        public static ForgeTypeId IdentityData { get; } = new ForgeTypeId("autodesk.parameter.group:identityData-1.0.0");
    }
}
