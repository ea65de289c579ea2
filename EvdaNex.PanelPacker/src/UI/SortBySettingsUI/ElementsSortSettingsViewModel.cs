/*
 * Exposes the chosen sort parameter id and the list of sort choices for the sort settings view.
 * Each selection is written straight into the shared PackagingConfig.
 */
using EvdaNex.Common.Model;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Wpf.Extensions.Base;
using Autodesk.Revit.DB;
using Ac.Mui;
using System.Collections.Generic;

namespace EvdaNex.PanelPacker.UI.SortBySettingsUI
{
    public class ElementsSortSettingsViewModel : BindableBase
    {
        private string _elementsSortParameterId;
        private PackagingConfig _config;

        /// <summary>
        /// Every set updates both the backing field and the config, so the config always holds the
        /// last value chosen.
        /// </summary>
        public string ElementsSortParameterId
        {
            get => _elementsSortParameterId;
            set
            {
                _elementsSortParameterId = value;
                _config.ElementsSortParameterId = value;
            }
        }

        public List<DisplayModel<GroupingKey>> AvailableElementSorts { get; set; }


        public ElementsSortSettingsViewModel(PackagingConfig config)
        {
            _config = config;

            // Parameters
            ElementsSortParameterId = config.ElementsSortParameterId;
        }

        /// <summary>
        /// Replaces AvailableElementSorts with a new list. Its first entry is a fixed localized
        /// item with Id "-1", followed by the supplied items in their given order. Until this runs
        /// or the property is set, the list is null.
        /// </summary>
        internal void SetupElementsSortByParamViewModel(List<DisplayModel<GroupingKey>> availableGroupingKeysVms)
        {
            // Available Params
            AvailableElementSorts = new List<DisplayModel<GroupingKey>>
            {
                new DisplayModel<GroupingKey>()
                {
                    Id = "-1",
                    Name = Localization.GetString("labelLessStacks"),
                }
            };

            AvailableElementSorts.AddRange(availableGroupingKeysVms);
        }
    }
}
