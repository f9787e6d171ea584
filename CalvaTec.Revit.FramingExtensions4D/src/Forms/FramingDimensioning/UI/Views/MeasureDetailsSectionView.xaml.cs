/*
 * User control that only loads its XAML-defined elements when constructed and adds no behavior in
 * code.
 */
using System.Windows;
using System.Windows.Controls;
using CalvaTec.Wpf.Preload;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class MeasureDetailsSectionView : UserControl
{
    
    public MeasureDetailsSectionView()
    {
        InitializeComponent();
    }
}
