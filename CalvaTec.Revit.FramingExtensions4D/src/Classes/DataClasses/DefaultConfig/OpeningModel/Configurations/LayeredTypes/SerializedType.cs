namespace CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

/// <summary>
/// A framing type as a stored configuration keeps it.
/// </summary>
public class SerializedType : CommonTypeInfoBase
{
}
