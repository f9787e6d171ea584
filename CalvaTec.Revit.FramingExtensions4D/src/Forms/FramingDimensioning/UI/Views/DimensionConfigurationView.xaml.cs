/*
 * Code-behind for a user control that does nothing beyond loading its XAML-defined layout in the
 * constructor.
 */
#region Namespaces

using System.Windows;
using System.Windows.Controls;
using CalvaTec.Wpf.Preload;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class DimensionConfigurationView : UserControl
{
    public DimensionConfigurationView()
    {
        InitializeComponent();
    }
}
