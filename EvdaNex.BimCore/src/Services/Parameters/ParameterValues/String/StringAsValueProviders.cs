using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Services.Parameters.ParameterValues.String
{
    /// <summary>
    /// The parameter's value as text, "" when it is missing or empty (never null).
    /// </summary>
    public class StringAsValueProviders : IValueProvider<Element, object>
    {
        private readonly ParameterByParameterNameProviderAndSharedOrNot _parameterProvider;

        public StringAsValueProviders(ParameterByParameterNameProviderAndSharedOrNot parameterProvider)
        {
            _parameterProvider = parameterProvider;
        }

        public object Provide(Element item) => _parameterProvider.Provide(item).GetParameterValueAsStringNotNullable("");
    }
}
