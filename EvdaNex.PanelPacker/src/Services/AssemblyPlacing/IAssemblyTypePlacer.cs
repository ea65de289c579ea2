/*
 * Places packed bins into the model: Place takes the list of Bin packages and returns
 * FamilyInstance objects, working against the document held by DocH.
 */
namespace EvdaNex.PanelPacker.Services.AssemblyPlacing
{
    using EvdaNex.ElementExtentions;
    using EvdaNex.PanelPacker.Models.Interfaces;
    using EvdaNex.PanelPacker.Services.Providers.InsertionPointProvider;
    using EvdaNex.PanelPacker.Services.BinPacking;
    using Autodesk.Revit.DB;
    using System.Collections.Generic;
    using EvdaNex.Geometry.Models;
    using Ac.Mui.General.Math;
    using Ac.Mui.Geometry.Model;

    public interface IAssemblyTypePlacer
    {
        public DocumentContainer DocH { get; }

        IEnumerable<FamilyInstance> Place(List<Bin> packages);
    }
}
