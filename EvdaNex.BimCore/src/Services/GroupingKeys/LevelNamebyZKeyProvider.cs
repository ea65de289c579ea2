using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.Common.ValueProviders.Implementations;

namespace EvdaNex.BimCore.Services.GroupingKeys
{
    /// <summary>
    /// Groups by level: the name of the highest level at or below the bottom of the element's bounding box
    /// (the lowest level when the element is below all); null without a bounding box or levels.
    /// </summary>
    public class LevelNamebyZKeyProvider<T> : ParamInfoKeyProvider<T> where T : IBimElement
    {
        public static string GUID => "D97962DE-F2D8-4642-9EA0-323997753EB3";

        public LevelNamebyZKeyProvider() : base("Level (by Z)", GUID, new ValueProvider<Element, object>(GetLevelName))
        {
        }

        private static object GetLevelName(Element e)
        {
            var box = e?.get_BoundingBox(null);
            if (box == null)
            {
                return null;
            }
            var levels = new FilteredElementCollector(e.Document).OfClass(typeof(Level)).Cast<Level>().OrderBy(x => x.Elevation).ToList();
            return (levels.LastOrDefault(x => x.Elevation <= box.Min.Z + 1e-6) ?? levels.FirstOrDefault())?.Name;
        }
    }
}
