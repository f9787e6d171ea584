/*
 * Window code-behind holding one FrameEndType selection, EndType, which announces its changes
 * through INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace CalvaTec.Revit.FramingExtensions4D.Forms
{
    using CalvaTec.Revit.FramingExtensions4D.FramingJoins;
    using System.Windows;

    public partial class UserControl1 : Window, INotifyPropertyChanged
    {
        private FrameEndType _endType = FrameEndType._0Y2X;
        public FrameEndType EndType
        {
            get => _endType;
            set
            {
                // The setter raises PropertyChanged on every assignment, even when the new value
                // equals the old one.
                _endType = value;
                RaisePropertyChanged("EndType");
            }
        }

        public UserControl1()
        {
            InitializeComponent();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
