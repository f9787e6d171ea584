/*
 * Defines the basic identity of a framing configuration: name, GUID string, configuration type and
 * structural material, which defaults to wood. DisplayName falls back to Name when blank and is
 * excluded from XML, so only Name is persisted. GetNone builds the placeholder entry for no
 * configuration. The smart-walls subclass adds a thickness that is also not persisted.
 */
namespace Tallenex.Revit.Framing4D.UI.ViewModels
{
    public class FrameConfigurationBase
    {
        public Autodesk.Revit.DB.Structure.StructuralMaterialType StrMaterialType = Autodesk.Revit.DB.Structure.StructuralMaterialType.Wood;

        private string _name;

        private string _displayName;

        private string _guid;

        private CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType _ct;

        public CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType Ct
        {
            get => _ct;
            set => _ct = value;
        }

 
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        [System.Xml.Serialization.XmlIgnore]
        public string DisplayName
        {
            // Example: with DisplayName null, empty or whitespace and Name "Wall A", this returns
            // "Wall A".
            get
            {
                if (string.IsNullOrWhiteSpace(_displayName))
                    return Name;
                return _displayName;
            }
            set => _displayName = value;
        }

 
        public string Guid
        {
            get => _guid;
            set => _guid = value;
        }

        public FrameConfigurationBase()
        {
        }

        /// <summary>
        /// Fields are assigned directly, so Name and Guid take the given values. The int material
        /// is cast to the enum, and that cast accepts any int, even one with no named member.
        /// </summary>
        public FrameConfigurationBase(string name, string guid, CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType configurationType,
            int structuralMaterialType, string displayName = null)
        {
            this._name = name;
            this._guid = guid;
            Ct = configurationType;
            try
            {
                this.StrMaterialType = (Autodesk.Revit.DB.Structure.StructuralMaterialType)structuralMaterialType;
            }
            catch
            {
            }

            _displayName = displayName;
        }

        /// <summary>
        /// The placeholder takes its name from GetNoneString, with GUID "-1", type NONE and
        /// material enum value 0.
        /// </summary>
        public static FrameConfigurationBase GetNone()
        {
            return new FrameConfigurationBase(GetNoneString(), "-1", CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType.NONE, 0);
        }

        public static string GetNoneString()
        {
            return CalvaTec.Revit.FramingExtensions4D.Classes.Utils.EnumHellper.GetDescription(CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType.NONE);
        }
    }


    public class FrameConfigurationBaseSmartWalls : FrameConfigurationBase
    {
        /// <summary>
        /// Stays -1 unless the full constructor sets it. Because it is excluded from XML, it is -1
        /// again after deserialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public double ThicknessApi = -1;
       
        public FrameConfigurationBaseSmartWalls()
        {
        }

        public FrameConfigurationBaseSmartWalls(string name, string guid, CalvaTec.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType configurationType,
          int structuralMaterialType, double thicknessApi) : base(name, guid, configurationType, structuralMaterialType)
        {
            ThicknessApi = thicknessApi;
        }
    }
}
