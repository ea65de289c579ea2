/*
 * Stored stack alignment choice, wrapping one StackAlignment value in its own object.
 */
using EvdaNex.PanelPacker.Dto;
using EvdaNex.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace EvdaNex.PanelPacker.Persistance
{
    public class StackAlignementSettings
    {
        public StackAlignment Alignment { get; set; }
    }
}
