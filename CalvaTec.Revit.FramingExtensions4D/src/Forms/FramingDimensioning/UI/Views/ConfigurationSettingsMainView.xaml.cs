/*
 * Dialog window that closes with the result its view model passes through Close. Closing any other
 * way runs ViewClosing, which detaches both handlers, tells the view model CloseView(false),
 * reports false and drops the DataContext.
 */
#region Namespaces
using System.Windows;
using CalvaTec.Common.UI.ViewInitialization;
using CalvaTec.Common.UI.ViewInitialization.ViewInitiliazers;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

#endregion

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class ConfigurationSettingsMainView : Window
{
    public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer()) { }

    public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
    {
        InitializeComponent();

        viewInitializer.InitializeView(this);
        DataContext = viewModel;
        viewModel.Close += CloseView;
        Closing += ViewClosing;
    }
    private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
    {
        Closing -= ViewClosing;
        var context = (ConfigurationSettingsMainViewModel)DataContext;
        // Detached before context.CloseView(false), so any Close event that call raises no longer
        // reaches this window.
        context.Close -= CloseView;
        context.CloseView(false);
        DialogResult = false;
        DataContext = null;
    }
    
    private void CloseView(bool result)
    {
        // ViewClosing is removed first so the Close below skips the cancel path, which would tell
        // the view model false and overwrite the result.
        Closing -= ViewClosing;
        var context = (ConfigurationSettingsMainViewModel)DataContext;
        context.Close -= CloseView;

        DialogResult = result;
        Close();
    }
}
