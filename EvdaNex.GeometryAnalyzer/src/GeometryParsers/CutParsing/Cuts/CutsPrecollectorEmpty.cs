/*
 * Satisfies ICutsPrecollector without examining any geometry: it hands back the Cuts list, which
 * is empty unless a caller assigns one.
 */
using EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using EvdaNex.GeometryAnalyzer.IntersectionParsing.ExtentionParsing;
using EvdaNex.GeometryAnalyzer.Models;
using EvdaNex.GeometryAnalyzer.Settings;
using EvdaNex.GeometryAnalyzer.Utils.CutsManipulation;
using EvdaNex.GeometryAnalyzer.Utils.IntersectionsManipulation;
using System.Collections.Generic;

namespace EvdaNex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = [];

        /// <summary>
        /// Both arguments are ignored, and the same list instance is returned on every call, so
        /// changes a caller makes to the result also change Cuts.
        /// </summary>
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {
            return Cuts;
        }
    }
}
