/*
 * Packs panels lengthwise into bins with a one-dimensional cutting-stock solver. The usable
 * package length becomes a single stock, and each panel becomes an item sized by its length. The
 * solver keeps the column spacing between items in a row, and its result is turned into bins
 * ordered by priority. Null is returned when there are no panels or the solver gives no solution.
 */
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.PanelPacker.Services.PanelChecker;
using EvdaNex.PanelPacker.Services.Packaging.Interfaces;
using EvdaNex.Revit.Extentions;
using EvdaNex.Revit.FramingExtensions4D.Classes.CNC.ExportReport;
using EvdaNex.Revit.Template.Classes.HostObjectProviders;
using EvdaNex.Utilities;
using Ac.Mui;
using Autodesk.Revit.DB;
using EvdaNex.ElementExtentions;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using EvdaNex.Revit.FramingExtensions4D;
using System.Windows.Forms;
using EvdaNex.Utilities.Threading;
using EvdaNex.Utilities.Extensions;
using System.Windows;
using EvdaNex.Revit.UnitUtilities;
using EvdaNex.ViewWindows;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using Autodesk.Revit.DB.DirectContext3D;
using Autodesk.Revit.UI;

namespace EvdaNex.PanelPacker.Services.PanelPackageDivider;

public class PanelPackageDividerByLenght : IValueProvider<List<IPanelAssembly>, List<Bin>>
{
    private PackagingConfig _config;

    public PanelPackageDividerByLenght(PackagingConfig config)
    {
        _config = config;
    }   
    public List<Bin> Provide(List<IPanelAssembly> panels)
    {
        if (!CollectionUtils.IsNullOrEmptyIList(panels))
        {
            // The usable length is the package length minus the front and back spacing, with any
            // missing config piece counted as 0. This matches the length limit the panel checker
            // applies.
            double stockValue = (_config?.Package?.PackageSize?.Length ?? 0d) 
                - (_config?.Spacing?.FrontSpacing ?? 0d) 
                - (_config?.Spacing?.BackSpacing ?? 0d) ;
            var stocks = new List<Stock>
            {
                new Stock(stockValue)
            };
            // The total demand is all panel lengths plus one gap between each pair of neighbours.
            // For example, panels of 2000, 1500 and 1000 with spacing 50 give 4500 + 2 × 50 =
            // 4600.
            double finalDemand = (panels.Sum(x => x.Length) ) + (panels.Count - 1) * (_config?.Spacing?.ColumnSpacing ?? 0d);
            var items = new List<Item>();
            panels.ForEach(x =>
            {
                items.Add(new Item(0, x, x.Length));
            });



            // The automatic stock limit is off, and sorting all panels by priority follows the
            // config flag.
            var problem = new CuttingStockSolver(
                  stocks,
                  items,
                  finalDemand,
                  autoStockLimit: false,
                  sortAllPanelsByPriority: _config.ElementsSortParameterEnabled)
            {
                SpacingBetweenItemsInRow = _config?.Spacing?.ColumnSpacing ?? 0d
            };

            var dict = problem.Solve();


            if (dict != null
                 && (dict?.Any() ?? false))
            {

                return problem.GetBinByPriority(dict);
            }

        }
        return null;
    }
}
