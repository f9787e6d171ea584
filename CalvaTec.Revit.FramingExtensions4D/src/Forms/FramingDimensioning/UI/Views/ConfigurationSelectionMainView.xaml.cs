/*
 * Dialog window bound to a view model. It closes itself when the view model raises Close and uses
 * the passed flag as its DialogResult. It detaches from that event on every close path, so the
 * view model's event no longer references the window.
 */
#region Namespaces

using CalvaTec.Common.UI.ViewInitialization;
using CalvaTec.Common.UI.ViewInitialization.ViewInitiliazers;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using System.Windows;
using CalvaTec.Wpf.Preload;
#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class ConfigurationSelectionMainView : Window
{
    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel, new EmptyViewInitializer()) { }

    public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();
        InitializeComponent();

        viewInitializer.InitializeView(this);
        DataContext = viewModel;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }

    private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        var context = (ConfigurationSelectionMainViewModel)DataContext;
        context.Close -= CloseView;
    }

    /// <summary>
    /// The handler is removed before closing; the ViewClosing that follows removes it again, which
    /// is a no-op.
    /// </summary>
    private void CloseView(bool result)
    {
        var context = (ConfigurationSelectionMainViewModel)DataContext;
        context.Close -= CloseView;
       
        DialogResult = result;
        Close();
    }
}
