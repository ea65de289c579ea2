/*
 * Bundles the Revit ids of a category, an optional family and a type with a preview bitmap, plus a
 * NoImage flag that callers set themselves. The constructors fill the fields, and each property
 * then reads or replaces its field directly with no checks, so any value, null included, is
 * accepted.
 */
using Autodesk.Revit.DB;
using System.Drawing;

namespace EvdaNex.Revit.Extentions.Common.Controls
{
    public class TreeNodeTagInfo
    {
        #region Private Fields

        private ElementId _categoryId;
        private Bitmap _previewImage;
        private ElementId _typeId;
        private ElementId _familyId;

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Set only by callers; nothing here ties it to whether PreviewImage is null.
        /// </summary>
        public bool NoImage { get; set; }

        #endregion Public Properties

        #region Public Constructors

        /// <summary>
        /// Leaves the family id unassigned, so FamilyId returns null until it is set.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _previewImage = image;
        }

        /// <summary>
        /// The family id comes before the type id in this argument order.
        /// </summary>
        public TreeNodeTagInfo(ElementId catId, ElementId famId, ElementId typeId, Bitmap image)
        {
            _categoryId = catId;
            _typeId = typeId;
            _familyId = famId;
            _previewImage = image;
        }

        #endregion Public Constructors

        #region Public Properties

        public ElementId TypeId
        {
            get
            {
                return _typeId;
            }
            set
            {
                _typeId = value;
            }
        }

        public ElementId FamilyId
        {
            get
            {
                return _familyId;
            }
            set
            {
                _familyId = value;
            }
        }

        /// <summary>
        /// The field holds a reference to the caller's bitmap, so disposing that bitmap elsewhere
        /// also affects what this property returns.
        /// </summary>
        public Bitmap PreviewImage
        {
            get
            {
                return _previewImage;
            }
            set
            {
                _previewImage = value;
            }
        }

        public ElementId CategoryId
        {
            get
            {
                return _categoryId;
            }
            set
            {
                _categoryId = value;
            }
        }

        #endregion Public Properties
    }
}
