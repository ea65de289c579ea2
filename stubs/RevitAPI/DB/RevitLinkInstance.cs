// Stand-in for the Revit API (Autodesk.Revit.DB.RevitLinkInstance): a link to another stand-in Document.
namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Instance
    {
        private readonly Document _link;
        private readonly Transform _transform;

        /// <summary>Stand-in set-up: a link to that document (marked linked), to Document.Add in the host.</summary>
        public RevitLinkInstance(Document linkDocument, Transform transform = null)
        {
            _link = linkDocument;
            _link.IsLinked = true;
            _transform = transform ?? Transform.Identity;
        }

        public Document GetLinkDocument() => _link;
        public override Transform GetTotalTransform() => _transform;
        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_RvtLinks];
    }
}
