/*
 * Supplies the project origin, XYZ.Zero, as a fixed insertion point.
 */
using EvdaNex.Common.ValueProviders.Interfaces;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.Services.Providers.InsertionPointProvider;

public class ProjectZeroPointProvider : IProvider<XYZ> 
{
    public XYZ Provide() => XYZ.Zero;
}
