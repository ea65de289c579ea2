// Stand-in for the Revit API (Autodesk.Revit.DB.FamilyInstance): an instance of a FamilySymbol (its type), with a "Mark" parameter.
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Instance
    {
        /// <summary>Stand-in set-up: an instance to Document.Add with a category (only NewFamilyInstance gives it a symbol).</summary>
        public FamilyInstance() => AddParameter("Mark", SpecTypeId.String.Text, builtIn: BuiltInParameter.ALL_MODEL_MARK);

        public FamilySymbol Symbol => Document?.GetElement(TypeId) as FamilySymbol;

        /// <summary>Stand-in set-up: settable.</summary>
        public StructuralMaterialType StructuralMaterialType { get; set; }

        internal override Category DefaultCategory(Document doc) => (doc.GetElement(TypeId) as FamilySymbol)?.Category;
    }
}
