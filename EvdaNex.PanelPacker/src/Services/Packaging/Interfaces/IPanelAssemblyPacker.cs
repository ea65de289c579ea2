/*
 * Takes a list of panel assemblies to pack; Pack itself returns no value to the caller.
 */
namespace EvdaNex.PanelPacker.Services.Packaging.Interfaces
{
    using EvdaNex.PanelPacker.Models.Interfaces;
    using EvdaNex.PanelPacker.Services.BinPacking;
    using System.Collections.Generic;

    public interface IPanelAssemblyPacker
    {
        void Pack(List<IPanelAssembly> panels);
    }
}
