/*
 * Contract for a package holding items of type T. It carries a width, primary and secondary row
 * spacings with their load and height limits, employed and reject width and load values, and a
 * StackFunction; AddItem returns a bool.
 */
namespace EvdaNex.PanelPacker.Models.Interfaces
{
    using System.Collections.Generic;
    using EvdaNex.PanelPacker.Dto;

    public interface IPackage<T>
    {
        string GUID { get; set; }
        double Width { get; set; }
        double RowSpacing { get; set; }
        double SecondaryRowSpacing { get; set; }
        double SecondaryRowSpacingMaxLoad { get; set; }
        double SecondaryRowSpacingMaxHeight { get; set; }
        double WEmployed { get; set; }
        double WReject { get; set; }
        double MaxLoad { get; set; }
        double MaxLoadReject { get; set; }
        double MaxLoadEmployed { get; set; }
        List<T> Items { get; set; }
        StackFunction Function { get; set; }
        bool AddItem(T item);
    }
}
