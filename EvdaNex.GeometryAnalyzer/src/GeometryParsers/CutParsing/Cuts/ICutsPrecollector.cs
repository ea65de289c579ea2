using System.Collections.Generic;
using EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using EvdaNex.GeometryAnalyzer.Models;

namespace EvdaNex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
