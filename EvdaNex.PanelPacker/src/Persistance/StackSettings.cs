/*
 * Stack layout for one host: orientation, alignment, and parameter references for length, height
 * and width in both horizontal and vertical form. Every member starts as a new object, so
 * PackagingConfig writes slot GUIDs without null checks and treats a null GUID as unset.
 */
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.Revit.FramingExtensions4D.Classes.WorkShop.VM;


namespace EvdaNex.PanelPacker.Persistance
{

    public class StackSettings
    {
        public StackOrientationSettings Orientation { get; set; } =new StackOrientationSettings();

        public StackAlignementSettings Alignment { get; set; } = new StackAlignementSettings();

        

        public GuidAndName ParamLength { get; set; } = new GuidAndName();
        public GuidAndName ParamHeight { get; set; } = new GuidAndName();
        public GuidAndName ParamWidth { get; set; } = new GuidAndName();
        public GuidAndName ParamVerticalLength { get; set; } = new GuidAndName();
        public GuidAndName ParamVerticalHeight { get; set; } = new GuidAndName();
        public GuidAndName ParamVerticalWidth { get; set; } = new GuidAndName();




    }
}
