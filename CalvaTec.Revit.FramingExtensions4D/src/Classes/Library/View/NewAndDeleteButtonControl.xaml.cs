/*
 * Code-behind for a WPF user control laid out in its paired XAML; the constructor does nothing
 * beyond loading that markup, so any button behaviour comes from the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using CalvaTec.Wpf.Preload;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControl.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControl : UserControl
    {
        public NewAndDeleteButtonControl() : base()
        {
            // Builds the control's element tree from its XAML when the control is created.
            InitializeComponent();
        }
    }
}
