// Stand-in for the Revit API (Autodesk.Revit.DB.FailureHandlingOptions): holds the failures preprocessor of a transaction.
namespace Autodesk.Revit.DB
{
    public class FailureHandlingOptions
    {
        internal IFailuresPreprocessor Preprocessor;
        internal FailureHandlingOptions() { }
        public IFailuresPreprocessor GetFailuresPreprocessor() => Preprocessor;
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            Preprocessor = preprocessor;
            return this;
        }
    }
}
