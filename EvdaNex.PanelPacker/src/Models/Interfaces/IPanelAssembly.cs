/*
 * A BIM element that is also a packable panel, with width W, height H, length, mass and a
 * StackFunction, plus an optional dictionary of named extra values that may be null.
 */
namespace EvdaNex.PanelPacker.Models.Interfaces
{
    using EvdaNex.BimCore.Models.BimElement;
    using EvdaNex.PanelPacker.Dto;
    using System;
    using System.Collections.Generic;

    public interface IPanelAssembly : IBimElement, IEquatable<IBimElement>
    {
        double W { get; set; }
        double H { get; set; }
        double Length { get; set; }
        double Mass { get; set; }
        StackFunction Function { get; set; }
        Dictionary<string, object>? AdditionalData { get; set; }
    }
}
