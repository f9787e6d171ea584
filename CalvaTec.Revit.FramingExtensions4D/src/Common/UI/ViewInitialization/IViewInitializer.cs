using System.Windows;

namespace CalvaTec.Common.UI.ViewInitialization;

/// <summary>
/// Prepares a window once its XAML is loaded.
/// </summary>
public interface IViewInitializer
{
    void InitializeView(Window view);
}
