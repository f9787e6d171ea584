/*
 * User control shell whose constructor only calls InitializeComponent, so its layout and any
 * bindings come from the matching XAML.
 */
#region Namespaces

using System.Windows;
using System.Windows.Controls;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CalvaTec.Wpf.Preload;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class GroupingView : UserControl
{
    public GroupingView()
    {
        InitializeComponent();
    }
}
