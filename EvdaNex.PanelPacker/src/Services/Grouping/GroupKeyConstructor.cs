/*
 * Builds a grouping key string for a panel assembly by asking each configured value provider for a
 * value and concatenating the results, each one preceded by a dash.
 */
using System.Collections.Generic;
using EvdaNex.Utilities;
using System.Text;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.PanelPacker.Models.Interfaces;

namespace EvdaNex.PanelPacker.Services.Grouping
{
    public class GroupKeyConstructor : IValueProvider<IPanelAssembly, string>
    {
        private List<IValueProvider<IBimElement, object>> _valueProviders;
        
        public GroupKeyConstructor(List<IValueProvider<IBimElement,object>> valueProviders)
        {
            _valueProviders = valueProviders;
        }
        
        public string Provide(IPanelAssembly item)
        {
            var outputSb = new StringBuilder();
            // A null or empty provider list gives an empty key, so all such panels fall into one
            // group.
            if (!_valueProviders.IsNullOrEmptyIList())
            {
                foreach (var provider in _valueProviders)
                {
                    outputSb.Append("-");
                    // A null value gives an empty segment, so providers returning "A", null and 5
                    // produce "-A--5".
                    outputSb.Append(provider.Provide(item)?.ToString() ?? "");
                  
                }
            }
            
                    
            
            return outputSb.ToString();
        }
    }
}
