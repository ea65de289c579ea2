using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.Parameters
{
    /// <summary>
    /// Finds an element's parameter by name; with isShared only a shared parameter of that name, unless
    /// SearchByNameIfNone lets it fall back to any parameter of that name.
    /// </summary>
    public class ParameterByParameterNameProviderAndSharedOrNot : IValueProvider<Element, Parameter>
    {
        private readonly string _paramName;
        private readonly bool _isShared;
        private bool _searchByNameIfNone;

        public ParameterByParameterNameProviderAndSharedOrNot(string paramName, bool isShared = false)
        {
            _paramName = paramName;
            _isShared = isShared;
        }

        /// <summary>
        /// Changes this provider in place and returns it.
        /// </summary>
        public ParameterByParameterNameProviderAndSharedOrNot SearchByNameIfNone()
        {
            _searchByNameIfNone = true;
            return this;
        }

        public Parameter Provide(Element item)
        {
            var parameters = item?.GetParameters(_paramName);
            if (parameters == null)
            {
                return null;
            }
            var parameter = _isShared ? parameters.FirstOrDefault(x => x.IsShared) : parameters.FirstOrDefault();
            return parameter ?? (_searchByNameIfNone ? parameters.FirstOrDefault() : null);
        }
    }
}
