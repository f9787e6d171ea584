/*
 * Code-behind for a WPF user control whose layout and bindings are all in the paired XAML; the
 * constructor only builds that markup.
 */
using System.Windows;
using System.Windows.Controls;
using CalvaTec.Wpf.Preload;

namespace CalvaTec.Revit.FramingExtensions4D.Classes.Library.View
{
    /// <summary>
    /// Interaction logic for MultiSelectItemsWithCombobox.xaml
    /// </summary>
    public partial class MultiSelectItemsWithCombobox : UserControl
    {
        public MultiSelectItemsWithCombobox() : base()
        {
            // Loads the compiled XAML, so named elements in it stay unset until this call returns.
            InitializeComponent();
        }
    }
}
