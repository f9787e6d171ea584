using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

/// <summary>
/// View model of the dimension configuration dialog.
/// </summary>
public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
{
    /// <summary>
    /// Called once the window is loaded; there is nothing to read before that yet.
    /// </summary>
    public void Load()
    {
    }
}
