using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.BimCore.Models.Parameters;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Services.Parameters
{
    /// <summary>
    /// The distinct instance and type parameters found on the elements, ordered by display name.
    /// </summary>
    public class ParamInfosByElementsProvider : IValueProvider<IEnumerable<IBimElement>, IEnumerable<IParamInfo>>
    {
        /// <param name="docH">The command's documents; the elements carry their own document.</param>
        public ParamInfosByElementsProvider(DocumentContainer docH)
        {
        }

        public IEnumerable<IParamInfo> Provide(IEnumerable<IBimElement> item) => FromElements(item.Select(x => x.E));

        public static List<IParamInfo> FromElements(IEnumerable<Element> elements)
        {
            var infos = new Dictionary<string, IParamInfo>();
            foreach (var e in elements.Where(x => x != null))
            {
                Add(infos, e, true);
                Add(infos, e.Document.GetElement(e.GetTypeId()), false);
            }
            return infos.Values.OrderBy(x => x.DisplayName).ToList();
        }

        private static void Add(Dictionary<string, IParamInfo> infos, Element holder, bool isInstance)
        {
            foreach (Parameter p in holder?.Parameters ?? Enumerable.Empty<Parameter>())
            {
                var info = new ParamInfo(p, isInstance);
                if (!infos.ContainsKey(info.Guid))
                {
                    infos.Add(info.Guid, info);
                }
            }
        }
    }
}
