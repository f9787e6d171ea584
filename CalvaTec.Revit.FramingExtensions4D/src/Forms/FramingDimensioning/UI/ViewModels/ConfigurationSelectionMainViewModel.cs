using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// View model of the configuration selection dialog.
/// </summary>
public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
{
}
