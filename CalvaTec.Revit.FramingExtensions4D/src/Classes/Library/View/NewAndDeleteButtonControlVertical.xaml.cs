/*
 * Code-behind for a WPF user control described entirely in its paired XAML; creating it only loads
 * that markup, with no logic of its own added here.
 */
using System.Windows;
using System.Windows.Controls;
using CalvaTec.Wpf.Preload;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for NewAndDeleteButtonControlVertical.xaml
    /// </summary>
    public partial class NewAndDeleteButtonControlVertical : UserControl
    {
        public NewAndDeleteButtonControlVertical() : base()
        {
            // Loads the compiled XAML into this control, so its named elements are unset until
            // this call returns.
            InitializeComponent();
        }
    }
}
