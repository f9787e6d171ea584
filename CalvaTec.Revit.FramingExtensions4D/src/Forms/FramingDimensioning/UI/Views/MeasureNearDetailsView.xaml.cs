/*
 * User control with a bare constructor that calls InitializeComponent, so what it shows and binds
 * to is set in its XAML.
 */
using System.Windows;
using System.Windows.Controls;
using CalvaTec.Wpf.Preload;

#region Namespaces

using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class MeasureNearDetailsView : UserControl
{
    public MeasureNearDetailsView()
    {
        InitializeComponent();
    }

}
