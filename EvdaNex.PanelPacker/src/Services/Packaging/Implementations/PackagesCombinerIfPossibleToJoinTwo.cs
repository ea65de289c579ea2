/*
 * Merges packages in pairs. A package absorbs the items of one other package when that package's
 * WReject and MaxLoadReject both exceed this package's WEmployed and MaxLoadEmployed, so the
 * result can be shorter than the input.
 */
using EvdaNex.Common.ValueProviders.Interfaces;

using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.Utilities;

using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.Services.Packaging.Implementations
{
    public class PackagesCombinerIfPossibleToJoinTwo : IValueProvider<List<IPackage<Bin>>,List<IPackage<Bin>>>
    {
        public List<IPackage<Bin>>
            Provide(List<IPackage<Bin>> items)
        {
            // Null or empty input is returned unchanged.
            if (!items.IsNullOrEmptyIList())
            {
                var output = new List<IPackage<Bin>>();
                var guids = new List<string>();
                foreach (var item in items)
                {
                    // guids records packages already kept or absorbed, so each package ends up
                    // once, either as an output entry or merged into exactly one kept package;
                    // repeated GUIDs after the first are dropped.
                    if (guids.All(x=>x != item.GUID))
                    {
                        guids.Add(item.GUID);
                        if (items.Any(x=> guids.All(id=>id!=x.GUID)
                                          && x.WReject > item.WEmployed 
                                          && x.MaxLoadReject > item.MaxLoadEmployed))
                        {
                            // Among candidates, the one with the smallest MaxLoadReject, then the
                            // smallest WReject, wins: for A with candidates B (MaxLoadReject 5)
                            // and C (3), C is chosen, and when the loop later reaches C it is
                            // skipped.
                            var foundBinsPacks = items
                                .FindAll(x => guids.All(id => id != x.GUID) && x.WReject > item.WEmployed &&
                                              x.MaxLoadReject > item.MaxLoadEmployed)
                                .OrderBy(x=>x.MaxLoadReject).ThenBy(x=>x.WReject).ToList();
                            
                                  
                            guids.Add(foundBinsPacks[0].GUID);
                            // The kept package's Items list is changed in place, and only one
                            // partner is joined per package.
                            item.Items.AddRange(foundBinsPacks[0].Items);
                            output.Add(item);
                        }
                        else
                        {
                            output.Add(item);
                        }
                    }
                }

                return output;
            }

            return items;
        }
    }
}
