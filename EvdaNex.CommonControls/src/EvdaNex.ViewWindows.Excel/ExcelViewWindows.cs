namespace EvdaNex.ViewWindows.Excel
{
    /// <summary>
    /// Holds the namespace EvdaNex.ViewWindows.Excel, which the add-in imports without using a type of it
    /// (a namespace without a public type does not exist for the compiler).
    /// </summary>
    public static class ExcelViewWindows
    {
    }
}
