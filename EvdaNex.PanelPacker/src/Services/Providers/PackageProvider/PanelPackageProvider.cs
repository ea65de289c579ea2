/*
 * Creates the package a bin packer fills with panels, sized from the packaging config. The usable
 * Width is the package width less both side spacings. The stack orientation set for the host type
 * decides WReject. The package's maximum load fills both MaxLoad and MaxLoadReject.
 */
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.PanelPacker.Models.Implementations;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;

namespace EvdaNex.PanelPacker.Services.Providers.PackageProvider;

public class PanelPackageProvider : IValueProvider<PackagingConfig, IPackage<Bin>>
{
    private HostType _hostType = HostType.Undefined;

    public PanelPackageProvider(HostType hostType)
    {
        _hostType = hostType;
    }

    private PanelPacker.Dto.StackOrientation GetHostTypeOrientation(PackagingConfig config)
    {
        // Foundation and parts variants share the settings of their base host type, and
        // ExternalWallsFoundations uses the external walls setting. Any other type, including
        // Undefined, stacks horizontally.
        switch (_hostType)
        {
            case HostType.Floors:
            case HostType.FloorsFoundations:
                return config.FloorsStackSettings.Orientation.Orientation;

            case HostType.Roofs:
            case HostType.RoofsFoundations:
                return config.RoofsStackSettings.Orientation.Orientation;

            case HostType.Walls:
            case HostType.ExternalWallsFoundations:
                return config.WallsStackConfig.ExternalWallsSetting.Orientation.Orientation;

            case HostType.PartsByCategory:
            case HostType.PartsExternalWalls:
                return config.PartsStackSettings.Orientation.Orientation;

            case HostType.Structural_Framing:
                return config.StructuralFramingStackSetting.Orientation.Orientation;

            default:
                return Dto.StackOrientation.Horizontal;
        }
    }

    public IPackage<Bin> Provide(PackagingConfig config)
    {
        // Example: a package 2400 wide with 50 spacing on each side gives Width 2300.
        IPackage<Bin> package = new PanelBinPackageWithMaxLoad(config);

        package.Width = config.Package.PackageSize.Width - config.Spacing.LeftSidesSpacing - config.Spacing.RightSideSpacing;

        var orientation = GetHostTypeOrientation(config);

        // Horizontal stacks take WReject from the package height, vertical ones from the usable
        // width. Any other orientation leaves the value set by the package's constructor.
        if (orientation== PanelPacker.Dto.StackOrientation.Horizontal)
        {
            package.WReject = config.Package.PackageSize.Height;
        }
        else if (orientation == PanelPacker.Dto.StackOrientation.Vertical)
        {
            package.WReject = package.Width;
        }
        package.MaxLoad = config.Package.PackageSize.MaxLoad;
        package.MaxLoadReject = config.Package.PackageSize.MaxLoad;
        return package;
    }
}
