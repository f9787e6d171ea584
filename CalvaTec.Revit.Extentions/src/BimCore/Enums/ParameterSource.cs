namespace CalvaTec.BimCore.Enums;

/// <summary>
/// Where a parameter's value comes from; None until a source is set.
/// </summary>
public enum ParameterSource
{
    None,
    Calculated
}
