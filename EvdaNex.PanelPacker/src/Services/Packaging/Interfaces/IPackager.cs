/*
 * A value provider that maps panel assemblies grouped by string key to a list of Bin packages,
 * identified by a Guid and a Name.
 */
namespace EvdaNex.PanelPacker.Services.Packaging.Interfaces
{
    using EvdaNex.Common.ValueProviders.Interfaces;
    using EvdaNex.PanelPacker.Models.Interfaces;
    using EvdaNex.PanelPacker.Services.BinPacking;
    using System.Collections.Generic;
    using System.Linq;

    public interface IPackager : IValueProvider<List<IGrouping<string, IPanelAssembly>>, List<IPackage<Bin>>>
    {
        string Guid { get; set; }
        string Name { get; set; }
    }
}
