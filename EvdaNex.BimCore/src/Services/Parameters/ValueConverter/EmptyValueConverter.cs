using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.Parameters.ValueConverter
{
    /// <summary>
    /// Leaves the value as it is.
    /// </summary>
    public class EmptyValueConverter : IValueProvider<object, object>
    {
        public object Provide(object item) => item;
    }
}
