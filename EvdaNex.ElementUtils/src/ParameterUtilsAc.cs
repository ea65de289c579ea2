using Autodesk.Revit.DB;
using EvdaNex.ElementExtentions;

namespace EvdaNex.ElementUtils;

public static class ParameterUtilsAc
{
    /// <summary>
    /// The built-in parameter of the element, or null.
    /// </summary>
    public static Parameter GetParameter(Element e, BuiltInParameter parameter) => e?.get_Parameter(parameter);

    /// <summary>
    /// Copies the source's instance parameter values to the target's parameters of the same name (shared ones
    /// by GUID) and storage type that are not read-only.
    /// </summary>
    /// <param name="onlyShared">Copy shared parameters only.</param>
    /// <param name="copyEmptyValues">Also copy parameters that have no value.</param>
    /// <param name="includeBuiltIn">Also copy Revit's built-in parameters (Mark, Comments ...).</param>
    public static void CopyAllInstanceParameters(this Element source, Element target, bool onlyShared, bool copyEmptyValues, bool includeBuiltIn)
    {
        foreach (Parameter p in source.Parameters)
        {
            if ((onlyShared && !p.IsShared) || (!copyEmptyValues && !p.HasValue) || (!includeBuiltIn && IsBuiltIn(p)))
            {
                continue;
            }
            var targetParameter = p.IsShared ? target.get_Parameter(p.GUID) : target.LookupParameter(p.Definition.Name);
            if (targetParameter != null && targetParameter.StorageType == p.StorageType)
            {
                targetParameter.SetParameterValue(p.GetParameterValue());
            }
        }
    }

    private static bool IsBuiltIn(Parameter p)
        => p.Definition is InternalDefinition definition && definition.BuiltInParameter != BuiltInParameter.INVALID;
}
