/*
 * Supplies the family symbol used for framing assemblies. The constructor looks up a generic model
 * family by name in the document. Provide loads that family from the installed library folder when
 * it was not found, then returns its first symbol. Once a family is held it is reused for every
 * later call, and the same symbol comes back whatever item is passed. Any failure gives null.
 */
using System;
using System.Linq;
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.BimCore.Services.FamilySymbolProviders;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.ElementUtils;
using EvdaNex.Revit.Extentions.Utilities;
using EvdaNex.Utilities.AppDomainUtils;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.Services.Providers.AssemblyPanelType;

public class AssemblyPanelTypeProvider : IValueProvider<IBimElement, FamilySymbol>
{
    private DocumentContainer _docH;
    private IValueProvider<IBimElement, string> _typeNameProvider;
    private Family _family;
    private IValueProvider<Family, System.Collections.Generic.IEnumerable<FamilySymbol>> _familySymbolsProvider;

    public AssemblyPanelTypeProvider(DocumentContainer docH, IValueProvider<IBimElement, string> typeNameProvider)
    {
        _docH = docH;
        _typeNameProvider = typeNameProvider;


        //Get assembly type
        _family = CollectorUtils.GetFamilyByName(_docH.Doc, "Framing Assembly", BuiltInCategory.OST_GenericModel);
        _familySymbolsProvider = new FamilySymbolsProviderLazy();
    }

    public FamilySymbol Provide(IBimElement item)
    {
        try
        {
            if (_family == null)
            {
                // The library folder depends on the document's display unit system, so metric and
                // imperial projects can load different copies of the same file name.
                var libraryLocation = LibraryUtilities.GetLibraryLocation(_docH.Doc.DisplayUnitSystem, LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent?.LibraryLocation));

                string path = System.IO.Path.Combine(libraryLocation, @"Framing Assembly.rfa");
                LoadFamilyResult l;
                _family = FamilyLoaderUtilities.LoadFamily(_docH.Doc, path, false, out l, ConfigAppDomain.GetComponentDisplayName(), true);
            }

            // A family with no symbols falls through to null.
            if (_familySymbolsProvider?.Provide(_family)?.Any() ?? false)
            {
                return _familySymbolsProvider.Provide(_family).FirstOrDefault();
            }
        }
        catch (Exception ex)
        {

        }

        return null;
    }
}
