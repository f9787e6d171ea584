using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// View model of the configuration settings dialog.
/// </summary>
public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
{
}
