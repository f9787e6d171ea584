/*
 * User control with no logic of its own: the constructor loads the markup, and its data comes from
 * whatever DataContext the host assigns.
 */
#region Namespaces

using System.Windows;
using System.Windows.Controls;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class GlobalGeometryMeasureSettingsView : UserControl
{
    public GlobalGeometryMeasureSettingsView()
    {
        InitializeComponent();
    }
}
