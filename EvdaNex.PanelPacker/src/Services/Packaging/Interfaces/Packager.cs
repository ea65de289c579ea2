/*
 * Turns grouped panel assemblies into packages in two stages for each group. A length divider
 * first packs the group's panels into bins, then a row divider spreads those bins over packages.
 * Groups are handled one after another and share no bins, so a package holds panels from one group
 * only, and the packages are appended in group order.
 */
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Services.BinPacking;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.Services.Packaging.Interfaces;

public class Packager : IPackager
{
    public string Guid { get; set; }
    public string Name { get; set; }
    private IValueProvider<List<IPanelAssembly>, List<Bin>> _panelPackageDividerByLenght;
    private IValueProvider<List<Bin>, List<IPackage<Bin>>> _panelPackageDividerByRows;
    private bool _elementsSortParameterEnabled;

    public Packager(
        IValueProvider<List<IPanelAssembly>, List<Bin>> panelPackageDividerByLenght,
        IValueProvider<List<Bin>, List<IPackage<Bin>>> panelPackageDividerByRows,
        bool elementsSortParameterEnabled)
    {
        _panelPackageDividerByLenght = panelPackageDividerByLenght;
        _panelPackageDividerByRows = panelPackageDividerByRows;
        _elementsSortParameterEnabled = elementsSortParameterEnabled;
    }

    public List<IPackage<Bin>> Provide(List<IGrouping<string, IPanelAssembly>> groupedPanels)
    {
        var packages = new List<IPackage<Bin>>();
        foreach (var group in groupedPanels)
        {
            var panelsList = group.ToList();
            // If the divider is null, or it returns null or an empty list, the group is skipped
            // and adds no packages.
            var preparedBins = _panelPackageDividerByLenght?.Provide(panelsList);
            if (preparedBins != null && 
                preparedBins.Count > 0)
            {
                if(!_elementsSortParameterEnabled)
                {
                    // This runs only when element sorting is off. OrderBy is a stable sort, so
                    // bins with an equal Reject keep the divider's order.
                    preparedBins = preparedBins.OrderBy(x => x.Reject).ToList();
                }
                var packed = _panelPackageDividerByRows.Provide(preparedBins);
                if (packed != null)
                {
                    // A group's packages are kept only if at least one of them holds an item; when
                    // one does, the whole list is added, empty packages included.
                    if (packed.Any(x => x.Items.Any()))
                    {
                        packages.AddRange(packed);
                    }
                }
            }
        }
        return packages;
    }
}
