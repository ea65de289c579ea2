// Stand-in for the Revit API (Autodesk.Revit.Creation.Document): Document.Create, element creation.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public class Document
    {
        private readonly DB.Document _doc;
        internal Document(DB.Document doc) => _doc = doc;

        /// <summary>Needs an open transaction and an active symbol. The instance is in the family's category; the point is not kept.</summary>
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType)
        {
            _doc.AssertModifiable();
            if (!symbol.IsActive) throw new System.ArgumentException("The symbol is not active.");
            var instance = new FamilyInstance();
            instance.TypeId = symbol.Id;
            return _doc.AddCreated(instance, null);
        }
    }
}
