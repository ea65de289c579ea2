using Autodesk.Revit.DB;
using EvdaNex.BimCore.Models.Parameters;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Filtering
{
    /// <summary>
    /// Filtering by one parameter: Name is its display name ("Assembly Length : Instance Shared"), Provide gives the
    /// element's value as text (as Revit shows it for non-text parameters), null when the element lacks it.
    /// </summary>
    public class FilterByParamInfo : IFilterBy<Element, Parameter, object>
    {
        private readonly IParamInfo _paramInfo;

        public FilterByParamInfo(IParamInfo paramInfo)
        {
            _paramInfo = paramInfo;
        }

        public string Name => _paramInfo.DisplayName;

        public object Provide(Element item) => _paramInfo.GetParameter(item).GetParameterValueAsString();
    }
}
