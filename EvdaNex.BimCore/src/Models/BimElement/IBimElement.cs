using Autodesk.Revit.DB;

namespace EvdaNex.BimCore.Models.BimElement
{
    /// <summary>
    /// An element the tools work on, possibly from a linked document.
    /// </summary>
    public interface IBimElement
    {
        Element E { get; }

        /// <summary>
        /// Unique across the host and its links.
        /// </summary>
        string UID { get; }
    }
}
