using System;
using Autodesk.Revit.DB;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Models.Parameters
{
    public class ParamInfo : IParamInfo
    {
        private readonly bool _isInstance;
        private readonly Guid? _sharedGuid;

        public ParamInfo(Parameter parameter, bool isInstance)
        {
            _isInstance = isInstance;
            _sharedGuid = parameter.IsShared ? parameter.GUID : null;
            Name = parameter.Definition.Name;
            var kind = isInstance ? "Instance" : "Type";
            Guid = _sharedGuid?.ToString() ?? $"{Name}:{kind}";
            DisplayName = $"{Name} : {kind}{(_sharedGuid.HasValue ? " Shared" : "")}";
        }

        public string Name { get; }

        public string DisplayName { get; }

        public string Guid { get; }

        public Parameter GetParameter(Element e)
        {
            var holder = _isInstance ? e : e?.Document.GetElement(e.GetTypeId());
            if (holder == null)
            {
                return null;
            }
            return _sharedGuid.HasValue ? holder.get_Parameter(_sharedGuid.Value) : holder.LookupParameter(Name);
        }

        public object this[Element e, bool mayCorrupt, bool returnDefaultParamFromConfig, bool throwExIfReturnNull]
        {
            get
            {
                var parameter = GetParameter(e);
                var value = parameter != null && parameter.HasValue ? parameter.GetParameterValue() : null;
                if (value == null && throwExIfReturnNull)
                {
                    throw new InvalidOperationException($"The element has no value of '{DisplayName}'.");
                }
                return value;
            }
            set => GetParameter(e).SetParameterValue(value);
        }
    }
}
