using Autodesk.Revit.DB;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Filtering.ParameterFilters
{
    /// <summary>
    /// Passes elements on which the provider finds the parameter.
    /// </summary>
    public class NotNullParameterFilter : IFilter<Element>
    {
        private readonly IValueProvider<Element, Parameter> _parameterProvider;

        public NotNullParameterFilter(IValueProvider<Element, Parameter> parameterProvider)
        {
            _parameterProvider = parameterProvider;
        }

        public bool Belongs(Element item) => _parameterProvider.Provide(item) != null;
    }
}
