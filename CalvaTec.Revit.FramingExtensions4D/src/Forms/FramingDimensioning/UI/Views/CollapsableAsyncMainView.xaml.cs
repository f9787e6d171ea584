/*
 * Window that can shrink to a narrow strip and expand back. The size handler waits for the first
 * resize after initial layout, records that width and fixes it. If SetStartAsCollapsed asked for
 * it, the handler then collapses the window. After that, the collapse button toggles between the
 * recorded width and the collapsed width, swaps its arrow icon, and hides or restores the title.
 * When the native window is created, rounded corners are turned off through DWM and the window is
 * passed to the minimize/maximize helper.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using CalvaTec.Wpf.Extensions;
using CalvaTec.Wpf.Preload;
using CalvaTec.Wpf.Styles.Controls;

namespace CalvaTec.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views;

public partial class CollapsableAsyncMainView : Window
{
    /// <summary>
    /// Width recorded on the first resize after layout and restored on expand; zero means not yet
    /// recorded, which keeps the size handler's setup block armed.
    /// </summary>
    private double _widthOnStart;
    private double _widthCollapsed = 59;
    /// <summary>
    /// Set by SetStartAsCollapsed so the size handler collapses again once the start width is
    /// recorded, then cleared.
    /// </summary>
    private bool _startCollapsed;
    /// <summary>
    /// Title restored on expand; the constructor overwrites it with the title argument, so it stays
    /// null until a collapse stores the title being shown.
    /// </summary>
    private string _title = string.Empty;
   
    private enum DwmWindowCornerPreference
    {
        DWMWCP_DEFAULT = 0,
        DWMWCP_DONOTROUND = 1,
        DWMWCP_ROUND = 2,
        DWMWCP_ROUNDSMALL = 3,
    }
    
    [DllImport("dwmapi.dll")]
    private static extern int DwmSetWindowAttribute(nint hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);
    
    public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
    {
        _title = title;
        Preloader.Load();
        InitializeComponent();
        DataContext = viewModel;
        SizeChanged += OnWindowSizeChanged;
        SourceInitialized += OnSourceInitialized;
    }
    
    private void OnSourceInitialized(object sender, EventArgs e)
    {
        // Read in SourceInitialized because the native window handle exists by then.
        var windowHandle = new WindowInteropHelper(this).Handle;
        SetWindowSharpCorners(windowHandle);
    }

    private void SetWindowSharpCorners(nint hwnd)
    {
        var attribute = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
        DwmSetWindowAttribute(hwnd, 33, ref attribute, 4);
    }
    
    private void OnCloseClick(object sender, RoutedEventArgs e)
    {
        // The sender must sit inside this window's control template, since its templated parent is
        // cast to Window and the cast throws otherwise.
        var headerControl = ((FrameworkElement)sender).TemplatedParent;
        var window = (Window)headerControl;
        window.Close();
    }

    protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
    {
        var currentWidth = e.NewSize.Width;
        var previousWidth = e.PreviousSize.Width;
        // Runs once, because the first layout arrives with PreviousSize 0 and is skipped: 0→400 is
        // ignored, 400→420 records 420. Switching SizeToContent to Height then pins the width, and
        // the SizeChanged raised by these writes is skipped because the start width is no longer
        // zero.
        if (_widthOnStart == 0 &&  previousWidth != 0)
        {
            _widthOnStart = currentWidth;

            SizeToContent = SizeToContent.Height;
            Width = currentWidth;

           
            if (_startCollapsed)
            {
                SetStartAsCollapsed();
                _startCollapsed = false;
            }
        }
    }

    public override void OnApplyTemplate()
    {
        // Hooked here because template parts only exist once the template is applied; a template
        // without btnCollapse has no collapse toggle.
        var buttonCollapse = GetTemplateChild("btnCollapse");
        if (buttonCollapse is not null)
        {
            ((Button)buttonCollapse).Click += btnCollapseClick;
        }
        base.OnApplyTemplate();
    }

    public void SetStartAsCollapsed()
    {
        _startCollapsed = true;
        
        var buttonCollapse = GetTemplateChild("btnCollapse");
        // Width changes at once; the flag also makes the first recorded resize collapse again
        // after the start width is captured.
        Width = _widthCollapsed;

        if (buttonCollapse is not null)
        {
            var button = (Button)buttonCollapse;
            var image = button.Content as XamlImage;
            // A resource reference, so the icon follows later changes to that resource.
            image.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
        }
    }

    public bool IsCollapsed()
    {
        // Uses a tolerance of 1, so a width of 59.4 counts as collapsed.
        return Math.Abs(Width - _widthCollapsed) < 1;
    }
    
    private void btnCollapseClick(object sender, RoutedEventArgs e)
    {
        var button = (Button)sender;
        var image = button.Content as XamlImage;

        // Only an exact match with the collapsed width expands; any other width collapses.
        if (Width == _widthCollapsed)
        {
            Width = _widthOnStart;
            image.SetResourceReference(TemplateProperty, "Icon_ArrowsLeft");
            Title = _title;
            return;
        }
        Width = _widthCollapsed;
       
        image.SetResourceReference(TemplateProperty, "Icon_ArrowsRight");
        // The title is cleared while collapsed since the narrow strip cannot show it; without a
        // title argument, the one shown is kept to restore on expand.
        _title ??= Title;
        Title = "";

    }
    /// <summary>
    /// Base runs first, which raises SourceInitialized and the corner handler, so the handle exists
    /// before the helper is called.
    /// </summary>
    protected override void OnSourceInitialized(EventArgs e)
    {
        base.OnSourceInitialized(e);
        WindowExtensions.HideMinimizeAndMaximizeButtons(this);
    }
}
