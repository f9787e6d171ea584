/*
 * Forces several WPF and analytics assemblies to load early by creating one object from each and
 * discarding it.
 */
namespace CalvaTec.Wpf.Preload
{
    using CalvaTec.DataAnalytics;
    using CalvaTec.HelpWindow.ToolTipModlessWindow;
    using CalvaTec.TreeListViewControl.TreeListViewCustom;
    using CalvaTec.Wpf.Common;
    using CalvaTec.Wpf.Controls;
    using CalvaTec.Wpf.Styles;
    using CalvaTec.Wpf.Extensions;
    using Ac.WpfControls;
    using CalvaTec.Microsoft.Xaml.Behaviors.Media;

    /// <summary>
    /// Preloader.
    /// </summary>
    public static class Preloader
    {
        /// <summary>
        /// Load.
        /// </summary>
        public static void Load()
        {
            // No object is kept; constructing one makes the runtime load its assembly and
            // initialize its type before any later use.
            new CalvaTec.Wpf.Extensions.WpfStylesPreload();
            new CalvaTec.Wpf.Styles.WpfStylesPreload();
            new CalvaTec.Wpf.Controls.Preload();
            new CalvaTec.Wpf.Common.Preload();
            new IntegerUpDown();
            new TextChangedBehavior();

            new HelpItem();
            new PlaySoundAction();

            // The created event is ignored; the call brings in the analytics assembly, as the
            // constructors above do for theirs.
            TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
