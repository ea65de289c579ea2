/*
 * Lists two stack orientations, Vertical and Horizontal, each with a localized caption key and an
 * English default.
 */
namespace EvdaNex.PanelPacker.Dto
{
    using EvdaNex.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm;

    public enum StackOrientation
    {
        [Localized("globalCaptionVertical", "Vertical")]
        Vertical,
        [Localized("globalCaptionHorizontal", "Horizontal")]
        Horizontal
    }
}
