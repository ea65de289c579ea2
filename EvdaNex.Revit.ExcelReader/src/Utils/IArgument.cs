namespace EvdaNex.Revit.ExcelReader.Utils
{
    /// <summary>A read-only argument value.</summary>
    public interface IArgument<out T>
    {
        T Value { get; }
    }
}
