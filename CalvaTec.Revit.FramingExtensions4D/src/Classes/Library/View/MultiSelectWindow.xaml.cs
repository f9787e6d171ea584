/*
 * Code-behind for a WPF window whose constructor runs the Preloader load step and then builds the
 * window from its paired XAML.
 */
using System.Windows;
using CalvaTec.Wpf.Preload;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectWindow.xaml.
    /// </summary>
    public partial class MultiSelectWindow : Window
    {
        public MultiSelectWindow() : base()
        {
            // Runs ahead of InitializeComponent; moving it later would mean the XAML is parsed
            // before this load has happened.
            Preloader.Load();
            InitializeComponent();
        }
    }
}
