/*
 * Lists four stack alignment sides: Left, Right, Front and Back. Each Localized attribute pairs a
 * resource key with a default English caption.
 */
namespace EvdaNex.PanelPacker.Dto
{
    using EvdaNex.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm;

    public enum StackAlignment
    {
        [Localized("globalCaptionLeft", "Left")]
        Left,
        [Localized("globalCaptionRight", "Right")]
        Right,
        [Localized("globalCaptionFront", "Front")]
        Front,
        [Localized("globalCaptionBack", "Back")]
        Back
    }
}
