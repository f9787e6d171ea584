namespace CalvaTec.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// One rule parameter of a framing settings group.
/// </summary>
public class RuleParameterExtended
{
}
