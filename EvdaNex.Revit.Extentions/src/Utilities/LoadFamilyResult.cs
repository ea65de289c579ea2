namespace EvdaNex.Revit.Extentions.Utilities
{
    public enum LoadFamilyResult
    {
        Loaded,
        AlreadyLoaded,
        FileNotFound,
        Failed
    }
}
