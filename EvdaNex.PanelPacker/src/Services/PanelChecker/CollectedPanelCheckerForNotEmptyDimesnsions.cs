/*
 * Checks collected panel assemblies before packing and lets the user drop the ones that fail. Each
 * panel goes through an ordered chain of checks: the host filter, mass against the stack's max
 * load, empty dimensions, then length and cross-section against the package. A separate
 * grouping-key check also runs on every panel. Failures are logged to FrameCncExportLogger. When
 * the logger has entries, a report dialog is shown, and its outcome decides whether the caller
 * gets null, the input list with failing panels removed, or the input list unchanged.
 */
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Common.Filtering.Implementations;
using EvdaNex.Common.UI;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.PanelPacker.Services.Packaging.Interfaces;
using EvdaNex.Revit.Extentions;
using EvdaNex.Revit.FramingExtensions4D.Classes.CNC.ExportReport;
using EvdaNex.Revit.Template.Classes.HostObjectProviders;
using EvdaNex.Utilities;
using Ac.Mui;
using Autodesk.Revit.DB;
using EvdaNex.ElementExtentions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB.Structure;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using EvdaNex.Revit.FramingExtensions4D;
using System.Windows.Forms;
using EvdaNex.Utilities.Threading;
using EvdaNex.Utilities.Extensions;
using System.Windows;
using EvdaNex.Revit.UnitUtilities;
using EvdaNex.ViewWindows;

namespace EvdaNex.PanelPacker.Services.PanelChecker;

public class CollectedPanelCheckerForNotEmptyDimesnsions : IValueProvider<List<IPanelAssembly>, List<IPanelAssembly>>
{
    private PackagingConfig _config;
    private HostType _hostType;
    /// <summary>
    /// The constructor replaces this EmptyFilter default with the filter the factory builds for the
    /// host type.
    /// </summary>
    private IFilter<Element> _elementsFiltering { get; set; } = new EmptyFilter<Element>();
    private DocumentContainer _docH;

    public CollectedPanelCheckerForNotEmptyDimesnsions(
        DocumentContainer docH,
        PackagingConfig config, 
        HostType hostType)
    {
        _docH = docH;
        _config = config;
        _hostType = hostType;

        _elementsFiltering = new PanelsFiltersFactory(docH,config).Provide(hostType);
    }

    public List<IPanelAssembly> Provide(List<IPanelAssembly> items)
    {
        // The logger is initialised before the loop, and the report decision after the loop reads
        // its LogItems.
        FrameCncExportLogger.Init();
        int totalCount = items.Count;
        int okCount = 0;
        int problematicCount = 0;
        List<IPanelAssembly> proBimElements = new List<IPanelAssembly>();
        // A max load of zero is treated as an unconfigured package. The user is told, and null is
        // returned before any panel is examined.
        if (DoubleUtilities.IsDoublesEqual(_config.Package.PackageSize.MaxLoad, 0))
        {
            System.Windows.MessageBox.Show(
                Localization.GetString("messagePleaseRunConfigurationAndSetStackMaxLoad", "Please run configuration and set Max Load for Stack/Truck"),
                Properties.Resources.DisplayName,
                System.Windows.MessageBoxButton.OK);
            return null;
        }
        foreach (var proBimElement in items)
        {
            var errorMessage = "";

            // The checks form an else-if chain, so only the first failure is recorded for each
            // panel, in this order: filter, mass, length, width, height, usable length.
            if(_elementsFiltering!=null &&
                 !_elementsFiltering.Belongs(proBimElement.E))
            {
                errorMessage = Localization.GetString("messageDoesNotMeetsFilterCriteria");
            }
            else if (DoubleUtilities.IsMoreAndNotEqual(
                proBimElement.Mass,
                _config.Package.PackageSize.MaxLoad))
            {
                // A panel fails only when its mass is strictly above the max load: 1200 against
                // 1000 fails, while 1000 against 1000 passes. Both values are converted from API
                // units into display strings for the message.
                errorMessage = string.Format(
                    Localization.GetString("messagePanelMassIsMoreThanStackMaxLoad"),
                    MyUnit.ConvertMassFromApiToVisibleStringValue(proBimElement.Mass, _docH.Doc,true, null),
                    MyUnit.ConvertMassFromApiToVisibleStringValue(_config.Package.PackageSize.MaxLoad, _docH.Doc, true, null));
            }
            else if (DoubleUtilities.IsDoublesEqual(proBimElement.Length, 0))
            {
                // A zero length is reported as an empty parameter, naming the same length
                // parameter the property collectors read.
                string paramName = HostAssemblyElementsProviderFactory.LengthParamName;
                errorMessage = string.Format(Localization.GetString("messageParameterIsEmpty"), paramName);
            }
            else if (DoubleUtilities.IsDoublesEqual(proBimElement.W, 0))
            {
                string paramName = HostAssemblyElementsProviderFactory.WidthParamName;
                errorMessage = string.Format(Localization.GetString("messageParameterIsEmpty"), paramName);
            }
            else if (DoubleUtilities.IsDoublesEqual(proBimElement.H, 0))
            {
                string paramName = HostAssemblyElementsProviderFactory.HeightParamName;
                errorMessage = string.Format(Localization.GetString("messageParameterIsEmpty"), paramName);
            }
            else if (proBimElement.Length > _config.Package.PackageSize.Length
                     - (_config.Spacing?.FrontSpacing ?? 0d) - (_config.Spacing?.BackSpacing ?? 0d))
            {
                // The usable length is the package length minus the front and back spacing, with
                // missing spacing counted as 0. For example, 6000 − 100 − 200 = 5700, so a 5800
                // panel fails and a 5700 panel passes.
                errorMessage = string.Format(Localization.GetString("messageIsToBigForPackage"),
                    HostAssemblyElementsProviderFactory.LengthParamName);
            }

            // The cross-section check runs only if every earlier check passed. It uses the stack
            // settings for this host type and the panel's function.
            if (string.IsNullOrWhiteSpace(errorMessage))
            {
                var stackSettings = _config.GetStackSettingsForHost(_hostType, proBimElement.Function);
                var orientation = stackSettings.Orientation.Orientation;
                // For horizontal stacking, H is compared with the package width and W with the
                // package height; vertical stacking compares H with the height and W with the
                // width. Any other orientation gets no cross-section check.
                if (orientation == StackOrientation.Horizontal)
                {
                    if (proBimElement.H > _config.Package.PackageSize.Width)
                    {
                        errorMessage = string.Format(Localization.GetString("messageIsToBigForPackage"), 
                            HostAssemblyElementsProviderFactory.HeightParamName);
                    }
                    else if (proBimElement.W > _config.Package.PackageSize.Height)
                    {
                        errorMessage = string.Format(Localization.GetString("messageIsToBigForPackage"),
                            HostAssemblyElementsProviderFactory.WidthParamName);
                    }
                }
                else if (orientation == StackOrientation.Vertical)
                {
                    if (proBimElement.H > _config.Package.PackageSize.Height)
                    {
                        errorMessage = string.Format(Localization.GetString("messageIsToBigForPackage"),
                            HostAssemblyElementsProviderFactory.HeightParamName);
                    }
                    else if (proBimElement.W > _config.Package.PackageSize.Width)
                    {
                        errorMessage = string.Format(Localization.GetString("messageIsToBigForPackage"),
                            HostAssemblyElementsProviderFactory.WidthParamName);
                    }
                }

            }
            // The grouping check runs whatever the result above, so one panel can carry both
            // messages.
            string groupingErrorMessage = "";
            if (!CollectionUtils.IsNullOrEmptyIList(_config.GroupBy?.GroupingKeys))
            {
                foreach (var key in _config.GroupBy.GroupingKeys)
                {
                    // Only keys that have both a provider and a split character are checked. A
                    // null or blank value passes, and the first key whose value lacks the
                    // character ends the loop.
                    if (key.KeyProvider != null &&
                        !string.IsNullOrWhiteSpace(key.SplitByCharacter))
                    {
                        // An exception from a key provider is swallowed, so that key counts as
                        // passing.
                        try
                        {
                            var val = key.KeyProvider.Provide(proBimElement)?.ToString();
                            if (!string.IsNullOrWhiteSpace(val) &&
                                !val.Contains(key.SplitByCharacter))
                            {
                                groupingErrorMessage = string.Format(
                                    Localization.GetString("messagePanelParameterValueForGroupDoesNotContainSplitCharacter"),
                                    key.KeyName, key.SplitByCharacter, val);
                                break;
                            }
                        }
                        catch { }
                    }
                }
            }

            if (!string.IsNullOrWhiteSpace(errorMessage) ||
                !string.IsNullOrWhiteSpace(groupingErrorMessage))
            {
                // The combined message is the dimension error, a newline, then the grouping error.
                // With only a grouping error there is no leading newline; with only a dimension
                // error the message ends in a trailing newline.
                var concatenatedErrorMessage = "";
                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    concatenatedErrorMessage = errorMessage;
                }
                if (!string.IsNullOrWhiteSpace(concatenatedErrorMessage))
                {
                    concatenatedErrorMessage += System.Environment.NewLine;
                }
                if (!string.IsNullOrWhiteSpace(groupingErrorMessage))
                {
                    concatenatedErrorMessage += groupingErrorMessage;
                }

                // Each failing panel is logged against its element and kept in proBimElements, so
                // okCount plus problematicCount always equals totalCount.
                FrameCncExportLogger.Log(new CncExportLogItem(proBimElement.E, proBimElement.E) { Message = concatenatedErrorMessage });
                problematicCount++;
                proBimElements.Add(proBimElement);
            }
            else
            {
                okCount++;
            }
        }
        // The report appears only if the logger has entries; with none, the input list is returned
        // as it is.
        if (!CollectionUtils.IsNullOrEmptyIList(FrameCncExportLogger.LogItems))
        {
            var dResult = ShowReport(totalCount, okCount, problematicCount);
            if (dResult)
            {
                // The window's own dialog result must be true, and then the static DResult picks
                // the action: Cancel returns null and OK returns the surviving panels. Any other
                // DResult falls through to the final return of the full list.
                if (CncExportLogMainView.DResult == System.Windows.Forms.DialogResult.Cancel)
                {
                    return null;
                }
                else if (CncExportLogMainView.DResult == System.Windows.Forms.DialogResult.OK)
                {
                    // Panels are removed by matching UID, and this changes the caller's list in
                    // place, so the caller's own reference also loses the failing panels.
                    items.RemoveAll(x => proBimElements.Any(li => li.UID == x.UID));

                    return items;
                }
            }
            else
            {
                // A false dialog result ends the run with null.
                return null;
            }
        }
        return items;
    }

    /// <summary>
    /// Shows the report as a modal window with the three counts and the Ignore button hidden, then
    /// returns the window's dialog result. The window's position and size are loaded from
    /// ReportWindowSettings.xml and saved back to it on close.
    /// </summary>
    private bool ShowReport(int totalCount, int okCount, int problematicCount)
    {
        CncExportLogMainView window =
            new CncExportLogMainView(
                totalCount,
                okCount,
                problematicCount,
                "",
                System.Windows.Visibility.Visible);

        window.buttonIgnore.Visibility = System.Windows.Visibility.Collapsed;
        window.Title = "Collected Panels Report";
        ConfigurabelWindowSettingsAutomatic.BindWindowSettingsToFile(
                window,
                "ReportWindowSettings.xml",
                loadBounds: true,
                saveBoundsOnClosing: true);
        window.ShowDialog();
        return window.DialogResult.Value;
    }
}
