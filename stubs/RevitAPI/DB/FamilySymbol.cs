// Stand-in for the Revit API (Autodesk.Revit.DB.FamilySymbol): a type of a family; inactive until Activate.
namespace Autodesk.Revit.DB
{
    public class FamilySymbol : ElementType
    {
        private bool _active;

        /// <summary>Stand-in set-up: a symbol of that family, to Document.Add (it takes the family's category).</summary>
        public FamilySymbol(Family family) => Family = family;

        public Family Family { get; }
        public override string FamilyName => Family?.Name ?? "";
        public bool IsActive => _active;

        /// <summary>Needs an open transaction.</summary>
        public void Activate()
        {
            if (_active) return;
            Document.Change(() => _active = false);
            _active = true;
        }

        internal override Category DefaultCategory(Document doc) => Family?.Category;
    }
}
