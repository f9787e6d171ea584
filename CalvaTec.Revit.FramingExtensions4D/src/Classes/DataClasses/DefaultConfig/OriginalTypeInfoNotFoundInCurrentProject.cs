/*
 * Records a type's name, family name, UID, width and depth, copied from a CommonTypeInfoBase, a
 * SerializedType or separate values, and checks whether another type record refers to the same
 * type. Only the three identifying strings decide a match; width and depth are stored but not
 * compared.
 */
using CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

public class OriginalTypeInfoNotFoundInCurrentProject
{
  public string TypeName { get; set; }
  /// <summary>
  /// Having no setter, the family name can be assigned only in a constructor, unlike the other
  /// properties.
  /// </summary>
  public string TypeFamilyName { get; }
  public string TypeUID { get; set; }

  public double Width { get; set; }

  public double Depth { get; set; }
  public OriginalTypeInfoNotFoundInCurrentProject(CommonTypeInfoBase commonTypeInfo)
  {
    TypeName = commonTypeInfo.TypeName;
    TypeFamilyName = commonTypeInfo.TypeFamilyName;
    TypeUID = commonTypeInfo.TypeUID;
    this.Width = commonTypeInfo.Width;
    this.Depth = commonTypeInfo.Depth;
  }
  public OriginalTypeInfoNotFoundInCurrentProject(SerializedType commonTypeInfo)
  {
    TypeName = commonTypeInfo.TypeName;
    TypeFamilyName = commonTypeInfo.TypeFamilyName;
    TypeUID = commonTypeInfo.TypeUID;
    this.Width = commonTypeInfo.Width;
    this.Depth = commonTypeInfo.Depth;
  }

  /// <summary>
  /// Family name comes before type name here, the reverse of the property order.
  /// </summary>
  public OriginalTypeInfoNotFoundInCurrentProject(string typeFamilyName, string typeName, string typeUid, double width,
    double depth)
  {
    this.TypeFamilyName = typeFamilyName;
    this.TypeName = typeName;
    this.TypeUID = typeUid;
    this.Width = width;
    this.Depth = depth;
  }

  /// <summary>
  /// Null gives false; otherwise string equality on name, family and UID, so differing width or
  /// depth still match.
  /// </summary>
  public bool IsEqaulTo(CommonTypeInfoBase commonTypeInfo)
  {
    return commonTypeInfo != null &&
           commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName &&
           commonTypeInfo.TypeUID == TypeUID;
  }
  
  /// <summary>
  /// Same rule as the CommonTypeInfoBase overload.
  /// </summary>
  public bool IsEqaulTo(SerializedType commonTypeInfo)
  {
    return commonTypeInfo is not null &&
           commonTypeInfo.TypeName == TypeName && commonTypeInfo.TypeFamilyName == TypeFamilyName &&
           commonTypeInfo.TypeUID == TypeUID;
  }
}
