using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Services.ElementProviders.ByCategories
{
    /// <summary>
    /// The element instances of the added categories in every given document that pass the additional filter.
    /// With AllVisibleInView(true) only those visible in the host's active view: host elements by that view,
    /// linked ones when their link instance is not hidden in it.
    /// </summary>
    public class ByDocumentInfoProvider : IIBimElementsProvider
    {
        private readonly List<DocumentInfo> _documentInfos;
        private readonly List<BuiltInCategory> _categories = new List<BuiltInCategory>();
        private bool _visibleInViewOnly;
        private IFilter<Element> _filter;

        private ByDocumentInfoProvider(List<DocumentInfo> documentInfos)
        {
            _documentInfos = documentInfos;
        }

        public static ByDocumentInfoProvider Create(List<DocumentInfo> documentInfos) => new ByDocumentInfoProvider(documentInfos);

        public ByDocumentInfoProvider AddCategory(BuiltInCategory category)
        {
            _categories.Add(category);
            return this;
        }

        public ByDocumentInfoProvider AllVisibleInView(bool visibleInViewOnly)
        {
            _visibleInViewOnly = visibleInViewOnly;
            return this;
        }

        public ByDocumentInfoProvider WithAdditionalElementFilter(IFilter<Element> filter)
        {
            _filter = filter;
            return this;
        }

        public IEnumerable<(Element E, DocumentInfo DocInfo)> Provide()
        {
            var view = _documentInfos.FirstOrDefault(x => x.LinkDocInst == null)?.Doc.ActiveView;
            var result = new List<(Element, DocumentInfo)>();
            foreach (var info in _documentInfos)
            {
                var inView = _visibleInViewOnly && view != null;
                if (inView && info.LinkDocInst != null && info.LinkDocInst.IsHidden(view))
                {
                    continue;
                }
                foreach (var category in _categories)
                {
                    var collector = inView && info.LinkDocInst == null
                        ? new FilteredElementCollector(info.Doc, view.Id)
                        : new FilteredElementCollector(info.Doc);
                    result.AddRange(collector.OfCategory(category).WhereElementIsNotElementType().ToElements()
                        .Where(x => _filter?.Belongs(x) ?? true)
                        .Select(x => (x, info)));
                }
            }
            return result;
        }
    }
}
