/*
 * Builds, once per instance, the keys by which panel assemblies can be grouped, and binds saved
 * grouping settings to them. The list starts with a level-name key and adds one key per parameter
 * found on the panels that the factory returns for the host type and view option.
 * AssignKeyProviderForGroupingKeySetting builds the list if needed, then matches each saved
 * setting to a key by Guid.
 */
using System.Collections.Generic;
using System.Linq;
using EvdaNex.BimCore.Services.GroupingKeys;
using EvdaNex.BimCore.Services.Parameters;
using EvdaNex.Common.Grouping;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using EvdaNex.Utilities;

namespace EvdaNex.PanelPacker.Services.Providers.Grouping;

public class GroupingKeysProvider : IProvider<List<IKeyProvider<IPanelAssembly>>>
{
    private DocumentContainer _docH;
    private HostType _hostType;
    private readonly bool _exportAllInstancesVisibleInView;
    private List<IKeyProvider<IPanelAssembly>> _availableKeys;

    public GroupingKeysProvider(DocumentContainer docH, HostType hostType, bool exportAllInstancesVisibleInView)
    {
        _docH = docH;
        _hostType = hostType;
        _exportAllInstancesVisibleInView = exportAllInstancesVisibleInView;
    }

    public List<IKeyProvider<IPanelAssembly>> Provide()
    {
        // The list is cached after the first build, so panels or parameters added to the model
        // later do not appear until a new provider is made.
        if (_availableKeys == null)
        {
            // The list is stored before panels are collected. An exception further down therefore
            // leaves a cached list holding only the level key.
            _availableKeys = new List<IKeyProvider<IPanelAssembly>>();
            _availableKeys.Add(new LevelNamebyZKeyProvider<IPanelAssembly>());

            var panelsProviderFactory = new PanelsProviderFactory(_docH, _hostType, _exportAllInstancesVisibleInView);

            var panels = panelsProviderFactory.Provide().Provide().ToList();
            if (panels != null && panels.Any())
            {
                var paramsInfo = new ParamInfosByElementsProvider(_docH).Provide(panels)
                    ?.ToList();
                if (paramsInfo != null && paramsInfo.Any())
                {
                    var paramFilters = new GroupingKeyProvidersByParamInfoProvider<IPanelAssembly>(
                        new KeyValueFormatterProvider()).Provide(paramsInfo)?.ToList();
                    if (paramFilters != null && paramFilters.Any())
                    {
                        _availableKeys.AddRange(paramFilters);
                    }
                }
            }
        }

        return _availableKeys;
    }

    public void AssignKeyProviderForGroupingKeySetting(GroupingSettings configGroupBy)
    {
        // Any failure leaves the settings partly bound; all but a cancelled pick are shown.
        try
        {
            if (_availableKeys == null)
            {
                Provide();
            }

            if (!CollectionUtils.IsNullOrEmptyIList(configGroupBy?.GroupingKeys))
            {
                foreach (var setting in configGroupBy?.GroupingKeys)
                {
                    var matchingKey =
                        _availableKeys.Find(x => setting.KeyGuid == x.Guid);
                    if (matchingKey != null)
                    {
                        setting.KeyName = matchingKey.Name;
                        setting.KeyProvider = matchingKey;
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            if (!(ex is Autodesk.Revit.Exceptions.OperationCanceledException))
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
            }
        }
    }
}
