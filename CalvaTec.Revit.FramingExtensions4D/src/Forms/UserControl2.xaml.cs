/*
 * Code-behind for a WPF user control that only loads its XAML content.
 */
namespace CalvaTec.Revit.FramingExtensions4D.Forms
{
    using System.Windows.Controls;

    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
        }
    }
}
