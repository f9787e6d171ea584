/*
 * Code-behind for a WPF window defined entirely in its paired XAML; constructing it just builds
 * that markup, and showing it is left to the caller.
 */
using System.Windows;
using CalvaTec.Wpf.Preload;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectOkCancelWindow.xaml
    /// </summary>
    public partial class MultiSelectOkCancelWindow : Window
    {
        public MultiSelectOkCancelWindow()
        {
            // Builds the window's content from the XAML before any caller can show it.
            InitializeComponent();
        }
    }
}
