using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace EvdaNex.ElementUtils;

public static class PhaseUtils
{
    /// <summary>
    /// The phase of the active view, or null when it has none.
    /// </summary>
    public static Phase GetCurrentPhase(Document doc)
    {
        var phaseId = doc.ActiveView?.get_Parameter(BuiltInParameter.VIEW_PHASE)?.AsElementId();
        return phaseId == null ? null : doc.GetElement(phaseId) as Phase;
    }

    /// <summary>
    /// The phase with that UniqueId, or null.
    /// </summary>
    public static Phase GetPhaseByUIdFromDoc(string uniqueId, Document doc)
        => string.IsNullOrEmpty(uniqueId) ? null : doc.GetElement(uniqueId) as Phase;

    /// <summary>
    /// The first phase with that name, or null.
    /// </summary>
    public static Phase GetPhaseByNameFromDoc(string name, Document doc)
        => GetPhasesFromDocument(doc).FirstOrDefault(x => x.Name == name);

    /// <summary>
    /// The phases in their document order.
    /// </summary>
    public static List<Phase> GetPhasesFromDocument(Document doc)
        => doc.Phases.Cast<Phase>().ToList();
}
