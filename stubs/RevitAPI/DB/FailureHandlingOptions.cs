// Stand-in for the Revit API (Autodesk.Revit.DB.FailureHandlingOptions): the failure options of a transaction; the preprocessor set is never called (nothing posts failures here).
namespace Autodesk.Revit.DB
{
    public class FailureHandlingOptions
    {
        internal FailureHandlingOptions() { }
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) => this;
    }
}
