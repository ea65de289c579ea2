/*
 * Chooses and caches one stack placer per stack function for a given document, host type and
 * packaging config. A placer is vertical unless the config's stack settings for this host and
 * function name a horizontal orientation. Later calls for the same function return the same
 * instance, so its stored point and truck counter carry over between calls.
 */
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.AssemblyPlacing;
using EvdaNex.PanelPacker.Services.Providers.InsertionPointProvider;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using System.Collections.Generic;

namespace EvdaNex.PanelPacker.Services.AssemblyPlacing
{
    public class AssemblyTypePlacerByConfigProvider
    {
        private DocumentContainer _docH;
        private HostType _hostType;
        private PackagingConfig _config;
        /// <summary>
        /// Keyed by function only, so the maxCount given on the first call for a function stays
        /// with the cached placer and later values are ignored.
        /// </summary>
        private Dictionary<Dto.StackFunction, IAssemblyTypePlacer> _cachedPlacers = new Dictionary<Dto.StackFunction, IAssemblyTypePlacer>();

        public AssemblyTypePlacerByConfigProvider(DocumentContainer docH, HostType hostType, PackagingConfig config)
        {
            _docH = docH;
            _hostType = hostType;
            _config = config;
            // Writes the host type into the config object that every placer built here shares.
            _config.CallerHostType = hostType;
        }

        public IAssemblyTypePlacer Provide(Dto.StackFunction function, int maxCount)
        {
            if (!_cachedPlacers.ContainsKey(function))
            {
                IAssemblyTypePlacer _assemblyTypePlacer = new AssemblyTypePlacerVertical(_docH, _config, new ByMouseClickPointProvider(_docH), maxCount);
                try
                {
                    // If reading the settings throws, or the orientation is null or not
                    // Horizontal, the vertical placer built above is kept.
                    if (_config.GetStackSettingsForHost(_hostType, function).Orientation?.Orientation == Dto.StackOrientation.Horizontal)
                    {
                        _assemblyTypePlacer = new AssemblyTypePlacerHorizontal(_docH, _config, new ByMouseClickPointProvider(_docH), maxCount);
                    }
                }
                catch { }

                _cachedPlacers.Add(function, _assemblyTypePlacer);
            }
            return _cachedPlacers[function];
        }
    }
}
