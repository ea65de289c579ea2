/*
 * Spreads bins over packages, first fit, in list order. Each bin is offered to the current
 * package, and when that package refuses it, the package is closed and a fresh one is taken from
 * the provider. Closed packages are never used again, so a later small bin does not fill an
 * earlier gap. Bins that even an empty package refuses are counted and reported in a warning.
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
using System.Text;
using Autodesk.Revit.DB.Structure;
using EvdaNex.Revit.FramingExtensions4D;
using System.Windows.Forms;
using EvdaNex.Utilities.Threading;
using EvdaNex.Utilities.Extensions;
using System.Windows;
using EvdaNex.Revit.UnitUtilities;
using EvdaNex.ViewWindows;
using EvdaNex.ViewWindows.Excel;

namespace EvdaNex.PanelPacker.Services.PanelPackageDivider;

public class PanelPackageDividerByRows : IValueProvider<List<Bin>, List<IPackage<Bin>>>
{
    private PackagingConfig _config;
    private IValueProvider<PackagingConfig, IPackage<Bin>> _packageProvider;

    public PanelPackageDividerByRows(PackagingConfig config , IValueProvider<PackagingConfig, IPackage<Bin>> packageProvider)
    {
        _config = config;
        _packageProvider = packageProvider;
    }
    public List<IPackage<Bin>> Provide(List<Bin> bins)
    {
        var packages = new List<IPackage<Bin>>();
        // Any exception, whether from the provider, AddItem or the message box, is swallowed, and
        // the packages gathered so far are returned.
        try
        {
            var package = _packageProvider.Provide(_config);
            int addFailure = 0;
            int addSuccess = 0;
            for (int i = 0; i < bins.Count; i++)
            {
                var bin = bins[i];
                // Example: a package takes bins A and B but refuses C. The first package closes
                // with A and B, C goes into a new package, and that one is added after the last
                // bin, giving two packages.
                if (!package.AddItem(bin))
                {
                    packages.Add(package);
                    package = _packageProvider.Provide(_config);

                    // A bin that a fresh package refuses is counted as a failure and left out. The
                    // empty package stays current for the next bin, or is added empty if this was
                    // the last bin.
                    if (!package.AddItem(bin))
                    {
                        addFailure++;
                    }
                    else
                    {
                        addSuccess++;
                    }
                }
                else
                { 
                    addSuccess++;
                }
                // The package being filled is added only after the last bin, so an empty bins list
                // gives an empty list.
                if (i == bins.Count - 1)
                {
                    packages.Add(package);
                }
            }

            // The warning is shown once, after the loop, with the failure count and the total
            // number of bins tried.
            if (addFailure > 0)
            {
                var totalCount = addSuccess + addFailure;
                string message = string.Format(
                    Localization.GetString("warningMessageCouldNotCreateNumbersOfStacks"),
                    addFailure,
                    totalCount);

                string caption = CurrentComponent.Component.DisplayName;

                System.Windows.Forms.MessageBox.Show(
                    message,
                    caption,
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Warning
                );
            }
        }
        catch { }

        return packages;


    }
}
