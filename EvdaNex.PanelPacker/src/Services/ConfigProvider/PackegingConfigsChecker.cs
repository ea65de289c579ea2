/*
 * Fills in missing parts of loaded packaging configs in place. A config with no package size gets
 * the default package type, and a config with a blank algorithm GUID gets the default algorithm.
 * The same list object is returned, so callers see the changes whether they use the return value
 * or the list they passed in.
 */
using EvdaNex.Repository.Common;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Common.ValueProviders.Implementations;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.Repository.Data.FilePathFactories;
using EvdaNex.Repository.Setup;
using EvdaNex.Utilities;
using EvdaNex.Repository.Data.Services.CustomStorage;
using EvdaNex.Repository.Data.Repositories;
using System.Collections.Generic;
namespace EvdaNex.PanelPacker.Services.ConfigProvider
{

    public class PackegingConfigsChecker : IValueProvider<List<DeserializedObjectFromFile<PackagingConfig>>, List<DeserializedObjectFromFile<PackagingConfig>>>
    {
        public List<DeserializedObjectFromFile<PackagingConfig>> Provide(List<DeserializedObjectFromFile<PackagingConfig>> items)
        {
            if (!items.IsNullOrEmptyIList())
            {                         
                foreach (var item in items)
                {
                    // The null-conditional check covers both a null Package and a Package whose
                    // PackageSize is null, and in either case the whole Package is replaced, not
                    // just its size.
                    if (item.Item.Package?.PackageSize == null)
                    {
                        item.Item.Package = DefaultPackagingConfigFactory.ConstructDefaultPackageType();
                    }
                    if (string.IsNullOrWhiteSpace(item.Item.PackagingAlgorithm?.GUID))
                    {
                        item.Item.PackagingAlgorithm = DefaultPackagingConfigFactory.ConstructDefaultAlgorithm();
                    }
                }
            }
            return items;

        }
    }
}
