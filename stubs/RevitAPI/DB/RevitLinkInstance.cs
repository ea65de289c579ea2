// Stand-in for the Revit API (Autodesk.Revit.DB.RevitLinkInstance): a link to another stand-in Document.
namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Instance
    {
        private readonly Document _link;

        /// <summary>Stand-in set-up: a link to that document, to Document.Add in the host.</summary>
        public RevitLinkInstance(Document linkDocument) => _link = linkDocument;

        public Document GetLinkDocument() => _link;
        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_RvtLinks];
    }
}
