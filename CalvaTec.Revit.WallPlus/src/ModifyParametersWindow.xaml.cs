using System.Collections.Generic;
using System.Windows;

namespace CalvaTec.Revit.WallPlus
{
    /// <summary>
    /// Editor of the modify commands: one of the shared writable parameters, its new value, OK and
    /// Cancel.
    /// </summary>
    public partial class ModifyParametersWindow : Window
    {
        public ModifyParametersWindow(List<string> parameterNames)
        {
            InitializeComponent();
            cbParameter.ItemsSource = parameterNames;
            cbParameter.SelectedIndex = 0;
        }

        public string ParameterName => cbParameter.SelectedItem as string;

        public string Value => tbValue.Text;

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
