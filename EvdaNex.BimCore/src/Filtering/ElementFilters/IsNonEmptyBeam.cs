using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.BimCore.Filtering.ElementFilters
{
    /// <summary>
    /// Passes family instances (framing, columns) that have a body: a bounding box of non-zero size; of the given
    /// structural material, or of any with Undefined.
    /// </summary>
    public class IsNonEmptyBeam : IFilter<Element>
    {
        private readonly StructuralMaterialType _materialType;

        public IsNonEmptyBeam(StructuralMaterialType materialType)
        {
            _materialType = materialType;
        }

        public bool Belongs(Element item)
        {
            var box = item.get_BoundingBox(null);
            return item is FamilyInstance instance
                   && (_materialType == StructuralMaterialType.Undefined || instance.StructuralMaterialType == _materialType)
                   && box != null && box.Max.X > box.Min.X && box.Max.Y > box.Min.Y && box.Max.Z > box.Min.Z;
        }
    }
}
