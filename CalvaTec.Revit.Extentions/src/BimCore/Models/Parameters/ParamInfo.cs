using Autodesk.Revit.DB;
using CalvaTec.BimCore.Enums;

namespace CalvaTec.BimCore.Models.Parameters;

/// <summary>
/// One entry of a parameter list: its uid and caption, where its value comes from, its storage type
/// and whether it may be written.
/// </summary>
public class ParamInfo
{
    public string Uid { get; set; }
    public string Name { get; set; }
    public ParameterSource Source { get; set; }
    public StorageType ParamStorageType { get; set; }
    public bool IsReadOnly { get; set; }

    public ParamInfo()
    {
    }

    public ParamInfo(string uid, string name)
    {
        Uid = uid;
        Name = name;
    }
}
