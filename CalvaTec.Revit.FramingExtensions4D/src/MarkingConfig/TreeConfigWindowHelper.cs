/*
 * Merges the WPF resource dictionaries holding tab and header templates into a tree configuration
 * window, so lookups in that window can resolve keys from these files. Each dictionary is loaded
 * from a pack URI into this add-in assembly's compiled XAML. SetTemplateDictionaries adds the
 * general set, and SetTrussNumberingTemplateDictionaries adds only the truss member mark
 * templates. Each call builds fresh dictionaries and appends them, with no check for ones already
 * merged.
 */
using CalvaTec.CommonControls.UI.TreeConfiguration;
using System;
using System.Windows;

namespace CalvaTec.Revit.FramingExtensions4D.MarkingConfig;

public static class TreeConfigWindowHelper
{
    /// <summary>
    /// Ten dictionaries are merged here, in the order of the Add calls below.
    /// </summary>
    public static void SetTemplateDictionaries(TreeConfigMainWindow window)
    {
        // Setting Source loads and parses the XAML at once. A wrong path or malformed file
        // therefore throws inside this method rather than at first lookup.
        var allowsDict = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\ComboBox.xaml", UriKind.RelativeOrAbsolute)
        };

        var headerTemplate = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\Dictionaries\\HeaderTemplates.xaml", UriKind.RelativeOrAbsolute)
        };

        var tabTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\Templates.xaml", UriKind.RelativeOrAbsolute)
        };

        var tabTemplatesSmartWalls = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\SmartAssemblies\\ConfigTemplates.xaml", UriKind.RelativeOrAbsolute)
        };

        var wallTabTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\View\\TabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };

        var joinTabTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Classes\\Joins\\CustomFramingJoins\\ViewModel\\CustomJoinVmTabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };

        var rafterDisplayTabTempates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Classes\\Roof\\HipValley\\HipValleyConfigVmTabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };
        var FramingDimensioningTabTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Forms\\FramingDimensioning\\UI\\Resources\\TemplateResources\\TabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };
        var markingConfigTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Classes\\CNC\\MarkingConfig\\Templates.xaml", UriKind.RelativeOrAbsolute)
        };
        var markConfigTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\Classes\\Mark\\NumberingSetup\\View\\NumberingSetupTabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };
        
        var trussNumerationTabTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };
        
        
        // Merged dictionaries are searched from the last added back to the first. If two files
        // define the same key, the one added later in this list wins, so reordering these calls
        // can change which template is used.
        window.Resources.MergedDictionaries.Add(allowsDict);
        window.Resources.MergedDictionaries.Add(headerTemplate);
        window.Resources.MergedDictionaries.Add(tabTemplates);
        window.Resources.MergedDictionaries.Add(tabTemplatesSmartWalls);
        window.Resources.MergedDictionaries.Add(wallTabTemplates);
        window.Resources.MergedDictionaries.Add(joinTabTemplates);
        window.Resources.MergedDictionaries.Add(rafterDisplayTabTempates);
        window.Resources.MergedDictionaries.Add(FramingDimensioningTabTemplates);
        window.Resources.MergedDictionaries.Add(markingConfigTemplates);
        window.Resources.MergedDictionaries.Add(markConfigTemplates);
    }

    /// <summary>
    /// Can be called alone or together with SetTemplateDictionaries. Calling it after the general
    /// set adds this dictionary last, so its keys take precedence.
    /// </summary>
    public static void SetTrussNumberingTemplateDictionaries(TreeConfigMainWindow window)
    {
        var trussNumerationTabTemplates = new ResourceDictionary()
        {
            Source = new Uri("pack://application:,,,/CalvaTec.Revit.FramingExtensions4D;component\\TrussRT\\TrussMemberMark\\View\\TrussMemberMarkTabTemplates.xaml", UriKind.RelativeOrAbsolute)
        };
        window.Resources.MergedDictionaries.Add(trussNumerationTabTemplates);
    }
}
