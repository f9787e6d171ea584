/*
 * Holds two same-shaped TypeSettingsVM groups, for vertical and for horizontal elements, each made
 * of five RuleParameterExtended settings.
 */
using CalvaTec.Revit.FramingExtensions4D.Forms.RP;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;

public class VerticalAndHorizontalTypesVM
{
    public TypeSettingsVM VerticalElementsSettings { get; set; }
    public TypeSettingsVM HorizontalElementsSettings { get; set; }
}

/// <summary>
/// No property has an initializer, so each one is null until assigned.
/// </summary>
public class TypeSettingsVM
{
    public RuleParameterExtended SelectedType { get; set; }
    public RuleParameterExtended Width { get; set; }
    public RuleParameterExtended Depth { get; set; }
    public RuleParameterExtended DepthByLayer { get; set; }
    public RuleParameterExtended UseForAll { get; set; }
}
