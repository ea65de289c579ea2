using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Services.Parameters.ParameterValues.String
{
    /// <summary>
    /// The parameter's value as text (as Revit shows it for non-text parameters); null when it is missing.
    /// </summary>
    public class StringByParamValueProvider : IValueGeterAndSetter<Element, Parameter, object>
    {
        private readonly IValueProvider<Element, Parameter> _parameterProvider;

        public StringByParamValueProvider(IValueProvider<Element, Parameter> parameterProvider)
        {
            _parameterProvider = parameterProvider;
        }

        public object Provide(Element item) => _parameterProvider.Provide(item).GetParameterValueAsString();
    }
}
