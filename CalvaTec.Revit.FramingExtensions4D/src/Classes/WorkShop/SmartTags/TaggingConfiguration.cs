namespace CalvaTec.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

/// <summary>
/// The settings of one tagging pass.
/// </summary>
public class TaggingConfiguration
{
}
