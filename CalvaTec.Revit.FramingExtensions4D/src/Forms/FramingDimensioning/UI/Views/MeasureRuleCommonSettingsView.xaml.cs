/*
 * User control that, after loading its XAML, makes OrderedMeasureDetails both a drag source and a
 * drop target of GongSolutions.Wpf.DragDrop.
 */
#region Namespaces

using System.Windows;
using System.Windows.Controls;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using CalvaTec.Wpf.Preload;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class MeasureRuleCommonSettingsView : UserControl
{
    
    public MeasureRuleCommonSettingsView()
    {
        InitializeComponent();
        // Must run after InitializeComponent, which creates the OrderedMeasureDetails field these
        // calls configure.
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
        GongSolutions.Wpf.DragDrop.DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
    }
}
