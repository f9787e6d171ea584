/*
 * Code-behind for a WPF user control with its content and any bindings declared in the paired
 * XAML; the constructor only loads that markup.
 */
using System.Windows;
using System.Windows.Controls;
using CalvaTec.Wpf.Preload;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWithNewDelete.xaml
    /// </summary>
    public partial class MultiSelectWithNewDelete : UserControl
    {
        public MultiSelectWithNewDelete() : base()
        {
            // Loads the control's XAML; elements named there are unset until this call returns.
            InitializeComponent();
        }
    }
}
