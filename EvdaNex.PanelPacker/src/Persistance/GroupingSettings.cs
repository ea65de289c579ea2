/*
 * Holds an ordered list of grouping keys that starts empty rather than null.
 */
using System.Collections.Generic;

namespace EvdaNex.PanelPacker.Persistance
{
    public class GroupingSettings
    {
        public List<GroupingKey> GroupingKeys { get; set; } = new List<GroupingKey>();
        
    }
}
