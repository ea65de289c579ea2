using System.Collections.Generic;
using System.Collections.ObjectModel;
using EvdaNex.Common.Model;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Wpf.Extensions.Base;

namespace EvdaNex.PanelPacker.UI.GroupBySettingsUI
{
    /// <summary>
    /// The grouping keys offered and those chosen, in grouping order. Each selected item's Value is
    /// the GroupingKey saved with the configuration.
    /// </summary>
    public class GroupBySettingsViewModel : ViewModelBase
    {
        public ObservableCollection<DisplayModel<GroupingKey>> SelectedItems { get; } = new ObservableCollection<DisplayModel<GroupingKey>>();

        /// <summary>
        /// Selects the saved keys, named as the available key with the same GUID (else by their
        /// saved name).
        /// </summary>
        public GroupBySettingsViewModel(List<DisplayModel<GroupingKey>> availableItems, GroupingSettings groupBy)
        {
            foreach (var key in groupBy?.GroupingKeys ?? new List<GroupingKey>())
            {
                SelectedItems.Add(new DisplayModel<GroupingKey>
                {
                    Id = key.KeyGuid,
                    Name = availableItems.Find(x => x.Id == key.KeyGuid)?.Name ?? key.KeyName,
                    Value = key
                });
            }
        }
    }
}
