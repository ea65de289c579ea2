/*
 * Holds a Revit dimension and an independent tag together, both replaceable after construction.
 */
using Autodesk.Revit.DB;

namespace EvdaNex.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;
public class DimensionAndTag(Dimension? dimension, IndependentTag? tag) {

    public Dimension Dimension { get; set; } = dimension;
    public IndependentTag Tag { get; set; } = tag;
}
