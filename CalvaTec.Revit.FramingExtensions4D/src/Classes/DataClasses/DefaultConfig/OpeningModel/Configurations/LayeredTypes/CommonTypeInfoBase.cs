namespace CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

/// <summary>
/// What identifies a framing type: its family and type names and UID, with its width and depth.
/// </summary>
public class CommonTypeInfoBase
{
  public string TypeName { get; set; }
  public string TypeFamilyName { get; set; }
  public string TypeUID { get; set; }
  public double Width { get; set; }
  public double Depth { get; set; }
}
