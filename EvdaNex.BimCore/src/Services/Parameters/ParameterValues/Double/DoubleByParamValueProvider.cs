using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.Parameters.ParameterValues.Double
{
    /// <summary>
    /// The parameter's value as a boxed double (internal units); for a missing or non-numeric parameter null,
    /// or 0 when returnNullIfMissing is false.
    /// </summary>
    public class DoubleByParamValueProvider : IValueGeterAndSetter<Element, Parameter, object>
    {
        private readonly IValueProvider<Element, Parameter> _parameterProvider;
        private readonly bool _returnNullIfMissing;

        public DoubleByParamValueProvider(IValueProvider<Element, Parameter> parameterProvider, bool returnNullIfMissing = true)
        {
            _parameterProvider = parameterProvider;
            _returnNullIfMissing = returnNullIfMissing;
        }

        public object Provide(Element item)
        {
            var parameter = _parameterProvider.Provide(item);
            switch (parameter?.StorageType)
            {
                case StorageType.Double: return parameter.AsDouble();
                case StorageType.Integer: return (double)parameter.AsInteger();
            }
            return _returnNullIfMissing ? null : 0d;
        }
    }
}
