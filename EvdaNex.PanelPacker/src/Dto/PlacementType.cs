/*
 * Lists two ways of placing, each with a Localized attribute that pairs a resource key with an
 * English fallback caption.
 */
namespace EvdaNex.PanelPacker.Dto
{
    using EvdaNex.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm;

    public enum PlacementType
    {
        [Localized("globalCaptionAllBySingleMouseClick", "All by single point")]
        AllBySinglePoint,
        [Localized("globalCaptionAllBySeparatePoints", "By separate points")]
        BySeparatePoints
    }
}
