namespace CalvaTec.GeometryAnalyzer.Models;

/// <summary>
/// One face of a parsed element.
/// </summary>
public class FaceInfo
{
}
