using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.Parameters
{
    /// <summary>
    /// The element's parameter of that name, else its type's.
    /// </summary>
    public class ParameterInstanceOrTypeByParameterNameProvider : IValueProvider<Element, Parameter>
    {
        private readonly string _paramName;

        public ParameterInstanceOrTypeByParameterNameProvider(string paramName)
        {
            _paramName = paramName;
        }

        public Parameter Provide(Element item)
            => item?.LookupParameter(_paramName) ?? item?.Document.GetElement(item.GetTypeId())?.LookupParameter(_paramName);
    }
}
