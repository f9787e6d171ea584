/*
 * Code-behind for a user control that adds nothing beyond constructing the elements declared in
 * its XAML.
 */
using System.Windows;
using System.Windows.Controls;

#region Namespaces

using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class SplitDimensionsView : UserControl
{
    public SplitDimensionsView()
    {
        InitializeComponent();
    }
}
