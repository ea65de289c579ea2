using Autodesk.Revit.DB;

namespace EvdaNex.BimCore.Models.Parameters
{
    /// <summary>
    /// One parameter found on elements: an instance or type parameter, shared or not.
    /// </summary>
    public interface IParamInfo
    {
        /// <summary>
        /// The name with its kind, e.g. "Assembly Length : Instance Shared" or "Mark : Instance".
        /// </summary>
        string DisplayName { get; }

        /// <summary>
        /// Stable id: the shared parameter GUID, else "name:Instance" or "name:Type".
        /// </summary>
        string Guid { get; }

        /// <summary>
        /// This parameter of the element (of its type for a type parameter), or null.
        /// </summary>
        Parameter GetParameter(Element e);

        /// <summary>
        /// Reads or writes the value (double in internal units, int, string or ElementId); reading gives null when
        /// the element has no value (or throws if throwExIfReturnNull). mayCorrupt and returnDefaultParamFromConfig
        /// are accepted for the callers and change nothing here.
        /// </summary>
        object this[Element e, bool mayCorrupt, bool returnDefaultParamFromConfig, bool throwExIfReturnNull] { get; set; }
    }
}
