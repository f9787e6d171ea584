using System;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

/// <summary>
/// Base of the dialog view models: Close asks the view to close with the given dialog result.
/// </summary>
public class ViewModelBaseForDetails
{
    public event Action<bool> Close;

    public void CloseView(bool result)
    {
        Close?.Invoke(result);
    }
}
