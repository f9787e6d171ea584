/*
 * Dialog window for a view model. It calls the view model's Load once the window has loaded. It
 * closes with the result the view model passes through Close. Any other close tells the view model
 * CloseView(false), sets DialogResult to false and drops the DataContext.
 */
#region Namespaces
using System;
using System.Windows;
using CalvaTec.Common.UI.ViewInitialization;
using CalvaTec.Common.UI.ViewInitialization.ViewInitiliazers;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CalvaTec.Wpf.Preload;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class DimensionConfigurationMainView : Window
{
    
    public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer()) { }

    public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        Preloader.Load();
        InitializeComponent();

        viewInitializer.InitializeView(this);
        DataContext = viewModel;
          Loaded += Load;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }
    private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        Closing -= ViewClosing;
        var context = (DimensionConfigurationMainViewModel)DataContext;
        context.Close -= CloseView;
        context.CloseView(false);
        DialogResult = false;
        DataContext = null;
    }
    
    private void CloseView(bool result)
    {
        // ViewClosing is detached first so the Close below skips the cancel path and does not
        // overwrite the result with false.
        Closing -= ViewClosing;
        var context = (DimensionConfigurationMainViewModel)DataContext;
        context.Close -= CloseView;

        DialogResult = result;
        Close();
    }

    private void Load(object sender, EventArgs args)
    {
        // Unsubscribes first so the view model's Load runs only once, even if the window is loaded
        // again.
        Loaded -= Load;
        var context = (DimensionConfigurationMainViewModel)DataContext;
        context.Load();
    }
}
