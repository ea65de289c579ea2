namespace EvdaNex.Revit.FramingExtensions4D.Classes.WorkShop.VM
{
    /// <summary>
    /// A chosen parameter, stored (XML) by its key GUID; null when none is chosen.
    /// </summary>
    public class GuidAndName
    {
        public string GUID { get; set; }
    }
}
