using System.Collections.Generic;
using CalvaTec.GeometryAnalyzer.Models;

namespace CalvaTec.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

/// <summary>
/// Gathers the cuts that may apply to a parsed element from the faces found on it.
/// </summary>
public interface ICutsPrecollector
{
    List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
}
