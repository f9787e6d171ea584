/*
 * Implements ICutsPrecollector without inspecting geometry: the element and faces are ignored, and
 * the Cuts list, empty unless set, is returned.
 */
using System.Collections.Generic;
using CalvaTec.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using CalvaTec.GeometryAnalyzer.Models;

namespace CalvaTec.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = [];
    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // The same list instance is returned each call, so a caller's changes show up in Cuts.
        return Cuts;
    }
}
