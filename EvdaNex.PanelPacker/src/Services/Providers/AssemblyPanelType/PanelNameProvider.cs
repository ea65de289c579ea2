/*
 * Gives the Name of item.E as the panel name, or null when no item is passed.
 */
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.PanelPacker.Services.Providers.AssemblyPanelType;

public class PanelNameProvider : IValueProvider<IBimElement, string>
{
    public string Provide(IBimElement item)
    {
        if (item == null)
        {
            return null;
        }

        return item.E.Name;
    }
}
